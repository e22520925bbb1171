/*
 * Declares no named values; SourceFileType defaults to an unnamed zero.
 */
namespace PriraTor.Configuration.Models;

public enum UploadSourceFileTypes
{
}
