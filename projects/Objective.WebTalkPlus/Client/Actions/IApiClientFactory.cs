using PriraTor.Connectors.Sdk.Client;
using PriraTor.ObjectiveEcmApi;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Client.Actions
{
    /// <summary>Makes the ECM API client of the connection settings; the result tells why it could not.</summary>
    internal interface IApiClientFactory
    {
        ActionResult CreateApiClient(IContext context, ISettings connection_settings, out EcmHttpClient client, out string error_message);
    }
}
