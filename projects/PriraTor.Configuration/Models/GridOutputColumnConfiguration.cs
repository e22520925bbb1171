/*
 * Describes one column written to a grid output document: static, default, SQL, lookup, plugin and
 * connector settings for its value, aggregation, mapping and calculation switches, display
 * options, replace patterns and value and total validation. Lookup and validation each get their
 * own DataSourceConnectionSettings instance. Every reference-typed property starts non-null, with
 * FormatType set to AnyCellFormat.SharedInstance.
 */
namespace PriraTor.Configuration.Models;

/// <summary>
/// A column written to a grid output document.
/// </summary>
public class GridOutputColumnConfiguration
{
    public string AggregateConcatenationText { get; set; } = string.Empty;
    public GridAggregateMethods AggregateMethod { get; set; }
    public bool AllowBlankReferences { get; set; }
    public bool AllowCalculations { get; set; }
    public bool AllowMapping { get; set; }
    public CellValueSources AlternateSource { get; set; }
    public string AlternativeEdrms { get; set; } = string.Empty;
    public string ConnectorBrowseActionId { get; set; } = string.Empty;
    public ConnectorSettings ConnectorSettings { get; set; } = new();
    public DbSearchConfiguration DbSearch { get; set; } = new();
    public string DefaultValue { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
    public string DisplayedCheckValue { get; set; } = string.Empty;
    public ICellFormat FormatType { get; set; } = AnyCellFormat.SharedInstance;
    public bool Hide { get; set; }
    /// <summary>
    /// IgnoreConfidenceModes.Never is value 0, so an unset column reads as Never.
    /// </summary>
    public IgnoreConfidenceModes IgnoreConfidence { get; set; }
    public DataSourceConnectionSettings LookupDataSource { get; set; } = new();
    public string Name { get; set; } = string.Empty;
    public PluginSettings PluginSettings { get; set; } = new();
    public string ProcessingName { get; set; } = string.Empty;
    public bool ReadOnly { get; set; }
    /// <summary>
    /// Here a list of pattern strings, unlike the bool of the same name on
    /// GridInputColumnConfiguration; it starts empty.
    /// </summary>
    public List<string> ReplaceRegexes { get; set; } = new();
    public string SqlQuery { get; set; } = string.Empty;
    public string StaticValue { get; set; } = string.Empty;
    public string TotalValidationQuery { get; set; } = string.Empty;
    public string TotalValidationText { get; set; } = string.Empty;
    public ColumnValidationTypes TotalValidationType { get; set; }
    public bool UseReplaceRegexes { get; set; }
    public DataSourceConnectionSettings ValidationDataSource { get; set; } = new();
    public string ValueValidationQuery { get; set; } = string.Empty;
    public string ValueValidationText { get; set; } = string.Empty;
    public ColumnValidationTypes ValueValidationType { get; set; }
}
