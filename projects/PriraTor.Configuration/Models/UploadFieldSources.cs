/*
 * Value sources; None is zero, so an unset source reads as None.
 */
namespace PriraTor.Configuration.Models;

public enum UploadFieldSources
{
    None,
    Csv,
    Field,
    Static,
    Xml
}
