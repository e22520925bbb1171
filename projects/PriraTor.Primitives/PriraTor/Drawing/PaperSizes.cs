namespace PriraTor.Drawing;

/// <summary>
/// Standard paper sheet sizes; Custom is a size given by width and height.
/// </summary>
public enum PaperSizes
{
    Custom,
    Letter,
    Legal,
    Tabloid,
    Executive,
    A3,
    A4,
    A5,
    B4,
    B5
}
