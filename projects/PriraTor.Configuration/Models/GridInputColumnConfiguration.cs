/*
 * Describes one input column of a grid zone as settable properties: names, row patterns,
 * validation, output column index and word locations.
 */
namespace PriraTor.Configuration.Models;

/// <summary>
/// A column read from a grid (table) zone.
/// </summary>
public class GridInputColumnConfiguration
{
    public string Description { get; set; } = string.Empty;
    public string DisplayName { get; set; } = string.Empty;
    /// <summary>
    /// Starts as AnyCellFormat.SharedInstance rather than null; assign another ICellFormat, such as
    /// IntegerCellFormat.SharedInstance, to change the cell type.
    /// </summary>
    public ICellFormat FormatType { get; set; } = AnyCellFormat.SharedInstance;
    public string GridBottomPattern { get; set; } = string.Empty;
    public string IgnoreRowPattern { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public int OutputColumnIndex { get; set; }
    public bool ReplaceRegexes { get; set; }
    public bool UseReplaceRegexes { get; set; }
    public string ValueValidationText { get; set; } = string.Empty;
    public ColumnValidationTypes ValueValidationType { get; set; }
    public List<decimal> WordLocations { get; set; } = new();
}
