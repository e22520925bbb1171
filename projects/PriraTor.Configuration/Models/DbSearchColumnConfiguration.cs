/*
 * Settings for one column of a database search: whether it is searchable, shown in results and
 * included in output, its case and data type, its search position, and the last operator and
 * search text used.
 */
namespace PriraTor.Configuration.Models;

/// <summary>
/// A column of a database search.
/// </summary>
public class DbSearchColumnConfiguration
{
    public bool AllowSearching { get; set; }
    public DbCaseTypes ColumnCase { get; set; }
    public DbDataTypes ColumnType { get; set; }
    public string DisplayName { get; set; } = string.Empty;
    public bool IncludeInOutput { get; set; }
    public string Name { get; set; } = string.Empty;
    public string PreviousOperator { get; set; } = string.Empty;
    public string PreviousSearch { get; set; } = string.Empty;
    public int SearchPosition { get; set; }
    public bool ShowInResults { get; set; }
    public DbColumnStates State { get; set; }
}
