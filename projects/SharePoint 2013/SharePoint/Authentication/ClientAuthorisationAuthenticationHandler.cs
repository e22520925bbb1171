using PriraTor.Connectors.Sdk.Service.Authorisation;

namespace PriraTor.Connectors.SharePoint.Authentication
{
    /// <summary>
    /// Takes the token the service's caller obtained through the interactive flow.
    /// </summary>
    public class ClientAuthorisationAuthenticationHandler : IOAuthAuthenticationHandler
    {
        private readonly ClientAuthorisation _client_authorisation;

        public ClientAuthorisationAuthenticationHandler(ClientAuthorisation client_authorisation)
        {
            _client_authorisation = client_authorisation;
        }

        public string GetAccessToken() => _client_authorisation.OAuth.AccessToken;
    }
}
