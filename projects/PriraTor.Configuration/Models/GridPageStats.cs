/*
 * Stores the smallest, largest and average top, bottom, left and right edge positions of a grid on
 * a page, plus page flags and a processed count; all values start at zero and nothing in this
 * class updates them.
 */
namespace PriraTor.Configuration.Models;

/// <summary>
/// Measured positions of a grid on a page.
/// </summary>
public class GridPageStats
{
    public double BottomAverage { get; set; }
    public double BottomMax { get; set; }
    public double BottomMin { get; set; }
    public double LeftAverage { get; set; }
    public double LeftMax { get; set; }
    public double LeftMin { get; set; }
    public GridPageFlags PageFlags { get; set; }
    public int ProcessedCount { get; set; }
    public double RightAverage { get; set; }
    public double RightMax { get; set; }
    public double RightMin { get; set; }
    public double TopAverage { get; set; }
    public double TopMax { get; set; }
    public double TopMin { get; set; }
}
