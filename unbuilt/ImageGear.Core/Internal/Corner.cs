/*
 * Names the four rectangle corners in clockwise order, starting at TopLeft.
 */
namespace ImageGear.Internal {
    internal enum Corner {
        TopLeft = 0,
        TopRight = 1,
        BottomRight = 2,
        BottomLeft = 3
    }
}
