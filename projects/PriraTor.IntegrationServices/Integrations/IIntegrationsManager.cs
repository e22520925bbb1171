/*
 * Groups access to the connectors manager and the upload plugins manager behind one interface.
 */
using PriraTor.Integrations.Connectors.Service;
using PriraTor.IntegrationServices.Plugins;

namespace PriraTor.IntegrationServices.Integrations
{
    internal interface IIntegrationsManager
    {
        IConnectorsManager Connectors { get; }

        IUploadPluginsManager UploadPlugins { get; }
    }
}
