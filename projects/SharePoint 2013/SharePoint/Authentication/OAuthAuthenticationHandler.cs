using System.Threading;
using PriraTor.Integrations.Authentication.OAuth2;

namespace PriraTor.Connectors.SharePoint.Authentication
{
    /// <summary>
    /// Takes the token from the runtime's OAuth 2 handler, renewed when it has expired.
    /// </summary>
    public class OAuthAuthenticationHandler : IOAuthAuthenticationHandler
    {
        private readonly IOAuth2AuthenticationHandler _authenticator;

        public OAuthAuthenticationHandler(IOAuth2AuthenticationHandler authenticator)
        {
            _authenticator = authenticator;
        }

        public string GetAccessToken() => _authenticator.GetOrRenewTokenAsync(CancellationToken.None).GetAwaiter().GetResult().AccessToken;
    }
}
