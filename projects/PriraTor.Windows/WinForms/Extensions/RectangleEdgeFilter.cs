/*
 * Rectangle corners as distinct bit values, so All adds up to 15.
 */
namespace PriraTor.Windows.WinForms.Extensions;

public enum RectangleEdgeFilter
{
    None = 0,
    TopLeft = 1,
    TopRight = 2,
    BottomLeft = 4,
    BottomRight = 8,
    All = TopLeft + TopRight + BottomLeft + BottomRight
}
