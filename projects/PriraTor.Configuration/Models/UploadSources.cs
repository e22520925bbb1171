/*
 * Declares no named values; an upload's SourceType property defaults to zero.
 */
namespace PriraTor.Configuration.Models;

public enum UploadSources
{
}
