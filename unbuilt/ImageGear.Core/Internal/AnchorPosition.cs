/*
 * Names nine anchor points on a three-by-three grid, numbered row by row.
 */
namespace ImageGear.Internal {
    /// <summary>
    /// value = row * 3 + column; for example, BottomRight = 2 * 3 + 2 = 8.
    /// </summary>
    internal enum AnchorPosition {
        TopLeft = 0,
        Top = 1,
        TopRight = 2,
        Left = 3,
        Center = 4,
        Right = 5,
        BottomLeft = 6,
        Bottom = 7,
        BottomRight = 8
    }
}
