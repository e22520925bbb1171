/*
 * Two document types; BestQuality comes first and so is the default.
 */
namespace PriraTor.Configuration.Models;

public enum KodakDocumentTypes
{
    BestQuality,
    HighSpeed
}
