/*
 * Only Greyscale is named, so it is also the default.
 */
namespace PriraTor.Configuration.Models;

public enum ScanColourModes
{
    Greyscale
}
