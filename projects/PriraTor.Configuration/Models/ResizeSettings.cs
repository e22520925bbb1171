/*
 * Plain resize settings: a unit mode, width and height as decimals, an aspect lock, a paper size
 * and separate horizontal and vertical DPI rescale values.
 */
using PriraTor.Drawing;

namespace PriraTor.Configuration.Models;

/// <summary>
/// How an image is resized.
/// </summary>
public class ResizeSettings
{
    public PaperSizes PaperSize { get; set; }
    public bool RescaleDpi { get; set; }
    public int RescaleDpiHorizontal { get; set; }
    public int RescaleDpiVertical { get; set; }
    public decimal ResizeHeight { get; set; }
    public bool ResizeLockRatio { get; set; }
    public ResizeUnits ResizeMode { get; set; }
    public decimal ResizeWidth { get; set; }
}
