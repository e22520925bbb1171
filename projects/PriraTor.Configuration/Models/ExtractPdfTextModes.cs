/*
 * None is 0 and so the default; No has value 1.
 */
namespace PriraTor.Configuration.Models;

public enum ExtractPdfTextModes
{
    None,
    No
}
