/*
 * Page areas a barcode search can cover; None, value 0, is the default.
 */
namespace PriraTor.Configuration.Models;

public enum BarcodeSearchLocations
{
    None,
    AllDocument,
    Anywhere,
    Bottom,
    BottomHalf,
    Custom,
    Middle,
    MiddleHalf,
    Page,
    PagesBitmap,
    Top,
    TopHalf
}
