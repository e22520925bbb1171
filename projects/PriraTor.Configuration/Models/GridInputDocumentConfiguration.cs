/*
 * Describes how a grid is read: its columns and column locations, row and page patterns, row
 * limits, pages to skip, measured edge statistics for first, middle and last pages, and the SQL,
 * XML file with XPath and connector settings tied to it. It points to its output through a
 * NamedObjectReference to a GridOutputDocumentConfiguration. Nested objects and lists start as new
 * instances; Uid stays empty unless the instance comes from CreateNew.
 */
namespace PriraTor.Configuration.Models;

/// <summary>
/// How a grid (table) is read from a document.
/// </summary>
public class GridInputDocumentConfiguration
{
    public string AlternativeConnectorId { get; set; } = string.Empty;
    public GridAutoMergeTemplateMode AutoMergeTemplateMode { get; set; }
    public List<decimal> ColumnLocations { get; set; } = new();
    public List<GridInputColumnConfiguration> Columns { get; set; } = new();
    public ConnectionProfileReference ConnectionProfileReference { get; set; } = new();
    public string ConnectorActionId { get; set; } = string.Empty;
    public ConnectorSettings ConnectorSettings { get; set; } = new();
    public DataSourceConnectionSettings DataSource { get; set; } = new();
    public string Description { get; set; } = string.Empty;
    public string FilterTag { get; set; } = string.Empty;
    /// <summary>
    /// FirstPageStats, MiddlePageStats and LastPageStats are three separate GridPageStats
    /// instances, all zeroed at construction.
    /// </summary>
    public GridPageStats FirstPageStats { get; set; } = new();
    public string GridBottomPattern { get; set; } = string.Empty;
    public bool GridBottomWhitespace { get; set; }
    public GridTypes GridType { get; set; }
    public string IgnoreRowPattern { get; set; } = string.Empty;
    public string LastPagePattern { get; set; } = string.Empty;
    public GridPageStats LastPageStats { get; set; } = new();
    public int MaxRows { get; set; }
    public GridPageStats MiddlePageStats { get; set; } = new();
    public string Name { get; set; } = string.Empty;
    /// <summary>
    /// Holds a name and uid pair; GridOutputDocumentConfiguration.ToNamedReference builds one from
    /// an output document's Name and Uid.
    /// </summary>
    public NamedObjectReference<GridOutputDocumentConfiguration> OutputDocument { get; set; } = new();
    public bool RememberColumns { get; set; }
    public bool RememberRows { get; set; }
    public List<int> RowDistances { get; set; } = new();
    public int SkipEndPages { get; set; }
    public int SkipStartPages { get; set; }
    public string SqlQuery { get; set; } = string.Empty;
    public string Uid { get; set; } = string.Empty;
    public string XmlFilePath { get; set; } = string.Empty;
    public string XmlXPath { get; set; } = string.Empty;

    /// <summary>A new document with its own uid.</summary>
    public static GridInputDocumentConfiguration CreateNew() => new() { Uid = Guid.NewGuid().ToString("D") };
}
