using PriraTor.Integrations.Connectors.Service;
using PriraTor.IntegrationServices.Plugins;

namespace PriraTor.IntegrationServices.Integrations;

/// <summary>
/// The service connectors and upload plugins the server was started with.
/// </summary>
internal class IntegrationsManager : IIntegrationsManager
{
    public IntegrationsManager(IConnectorsManager connectors, IUploadPluginsManager upload_plugins)
    {
        Connectors = connectors;
        UploadPlugins = upload_plugins;
    }

    public IConnectorsManager Connectors { get; }

    public IUploadPluginsManager UploadPlugins { get; }
}
