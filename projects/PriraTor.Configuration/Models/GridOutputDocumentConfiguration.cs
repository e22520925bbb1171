namespace PriraTor.Configuration.Models;

/// <summary>
/// A document that grid values are written to.
/// </summary>
public class GridOutputDocumentConfiguration
{
    public bool AggregateRows { get; set; }
    public List<GridOutputColumnConfiguration> Columns { get; set; } = new();
    public string Description { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string Uid { get; set; } = string.Empty;
    public List<string> XmlOutputFormat { get; set; } = new();

    /// <summary>A new document with its own uid.</summary>
    public static GridOutputDocumentConfiguration CreateNew() => new() { Uid = Guid.NewGuid().ToString("D") };

    public NamedObjectReference<GridOutputDocumentConfiguration> ToNamedReference() => new() { Name = Name, Uid = Uid };
}
