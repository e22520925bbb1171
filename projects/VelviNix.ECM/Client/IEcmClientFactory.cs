using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.VelviNix.Ecm.Library;

namespace PriraTor.Connectors.VelviNix.Ecm.Client
{
    /// <summary>
    /// Signs in with the connection settings; a failure is shown to the user and gives a null client.
    /// </summary>
    public interface IEcmClientFactory
    {
        bool CreateClient(IContext context, ISettings connection_settings, out IEcmClient ecm_client);
    }
}
