namespace PriraTor.Configuration.Models;

/// <summary>
/// A connector that imports documents into a job or route.
/// </summary>
public class ImportConnectorProfile
{
    public ConnectionProfileReference ConnectionProfileReference { get; set; } = new();
    public string ConnectorActionId { get; set; } = string.Empty;
    public string ConnectorId { get; set; } = string.Empty;
    public ConnectorSettings ConnectorSettings { get; set; } = new();
    public bool Enabled { get; set; }
    public string Name { get; set; } = string.Empty;
    public string Uid { get; set; } = string.Empty;

    /// <summary>A new profile with its own uid.</summary>
    public static ImportConnectorProfile CreateNew() => new() { Uid = Guid.NewGuid().ToString("D") };
}
