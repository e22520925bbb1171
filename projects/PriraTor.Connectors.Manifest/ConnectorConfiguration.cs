namespace PriraTor.Connectors.Manifest;

/// <summary>One connector's entry in the configuration file; an empty DisplayName keeps the connector's own name.</summary>
public class ConnectorConfiguration
{
    public string Id { get; set; }

    public bool Enabled { get; set; } = true;

    public string DisplayName { get; set; }
}
