/*
 * Declares no named values; UploadFieldSortMethod defaults to an unnamed zero.
 */
namespace PriraTor.Configuration.Models;

public enum UploadFieldSortMethods
{
}
