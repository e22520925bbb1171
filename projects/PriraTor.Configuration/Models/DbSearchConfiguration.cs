/*
 * Settings for a database search: its columns as a list, the row, column and date delimiter
 * strings, a row limit, a title, and switches for editing cells, multi-select, result order and
 * hiding the search criteria.
 */
namespace PriraTor.Configuration.Models;

/// <summary>
/// A database search run from a KFI field.
/// </summary>
public class DbSearchConfiguration
{
    public bool AllowEditCellValues { get; set; }
    public bool AllowMultiSelect { get; set; }
    public string ColumnDelimiter { get; set; } = string.Empty;
    public List<DbSearchColumnConfiguration> Columns { get; set; } = new();
    public string DateDelimiter { get; set; } = string.Empty;
    public bool HideLockedSearchCriteria { get; set; }
    public bool HideSearchCriteriaAndRunSearch { get; set; }
    public int MaxRows { get; set; }
    public bool ResultsInSearchOrder { get; set; }
    public string RowDelimiter { get; set; } = string.Empty;
    public string SearchTitle { get; set; } = string.Empty;
}
