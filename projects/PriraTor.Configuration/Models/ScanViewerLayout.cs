namespace PriraTor.Configuration.Models;

/// <summary>
/// Grid of pages the scan viewer shows.
/// </summary>
public class ScanViewerLayout
{
    public int ColumnCount { get; set; }
    public int RowCount { get; set; }
    public int LastPageHoldDelay { get; set; }
}
