using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using PriraTor.ObjectiveEcmApi;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Service.Actions
{
    /// <summary>Makes the ECM API client of the connection settings and the caller's authorisation.</summary>
    internal interface IApiClientFactory
    {
        ActionResult CreateApiClient(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, out EcmHttpClient client);
    }
}
