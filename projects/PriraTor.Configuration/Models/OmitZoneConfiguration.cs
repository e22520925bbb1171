using System.Drawing;

namespace PriraTor.Configuration.Models;

/// <summary>
/// An area of a template page left out of recognition.
/// </summary>
public class OmitZoneConfiguration
{
    public int Bottom => Rectangle.Bottom;
    public bool Enabled { get; set; }
    public int Left => Rectangle.Left;
    public Rectangle Rectangle { get; set; }
    public int Right => Rectangle.Right;
    public int Top => Rectangle.Top;
}
