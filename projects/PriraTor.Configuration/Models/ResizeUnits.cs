/*
 * Off is the default; Pixel and Pixels are separate members.
 */
namespace PriraTor.Configuration.Models;

public enum ResizeUnits
{
    Off,
    Inch,
    PaperSize,
    Percentage,
    Pixel,
    Pixels
}
