using PriraTor.Configuration.Models;
using PriraTor.Integrations.Connectors.Client;

namespace PriraTor.Server.Web.ConnectionProfiles;

/// <summary>
/// A profile's settings are those of its target, a client connector of the integration runtime.
/// </summary>
public class ConnectorSettingsManagerProvider : IConnectionSettingsManagerProvider
{
    private readonly IConnectorsManager _connectors;

    public ConnectorSettingsManagerProvider(IConnectorsManager connectors)
    {
        _connectors = connectors;
    }

    public IConnectionSettingsManager For(ConnectionProfileConfiguration connection_profile) => new ConnectorSettingsManager(_connectors, connection_profile.TargetId);
}
