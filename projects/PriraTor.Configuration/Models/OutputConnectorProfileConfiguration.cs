namespace PriraTor.Configuration.Models;

/// <summary>
/// A connector that a job, route rule or upload sends documents to.
/// </summary>
public class OutputConnectorProfileConfiguration
{
    public ConnectionProfileReference ConnectionProfileReference { get; set; } = new();
    public string ConnectorActionId { get; set; } = string.Empty;
    public string ConnectorId { get; set; } = string.Empty;
    public ConnectorSettings ConnectorSettings { get; set; } = new();
    public bool Enabled { get; set; }
    public string Name { get; set; } = string.Empty;
    public string Uid { get; set; } = string.Empty;
}
