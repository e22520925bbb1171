namespace PriraTor.Configuration.Models;

/// <summary>
/// The connector and settings of a lookup or validation data source.
/// </summary>
public class DataSourceConnectionSettings
{
    public ConnectorSettings ActionSettings { get; set; } = new();
    public ConnectionProfileReference ConnectionProfileReference { get; set; } = new();
    public ConnectorSettings ConnectionSettings { get; set; } = new();
    public string ConnectorActionId { get; set; } = string.Empty;
    public string ConnectorId { get; set; } = string.Empty;
}
