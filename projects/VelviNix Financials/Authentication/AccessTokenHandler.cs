using System.Threading;
using System.Threading.Tasks;
using PriraTor.Integrations.Authentication.OAuth2;

namespace PriraTor.Connectors.VelviNix.Financials.Authentication
{
    /// <summary>
    /// The access token a service call is authorised with; the service can't renew it, the caller signs in again.
    /// </summary>
    internal class AccessTokenHandler : IOAuth2AuthenticationHandler
    {
        private readonly OAuthToken _token;

        public AccessTokenHandler(string access_token)
        {
            _token = new OAuthToken { AccessToken = access_token };
        }

        public Task<OAuthToken> GetOrRenewTokenAsync(CancellationToken cancellation_token) => Task.FromResult(_token);

        public Task InvalidateTokenAsync(CancellationToken cancellation_token) => Task.CompletedTask;
    }
}
