/*
 * Supplies the access token already stored on a ClientAuthorisation instead of fetching one, and
 * clears that stored token on invalidation.
 */
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using PriraTor.ObjectiveEcmApi.Authentication;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Authentication
{
    internal class ClientAuthorisationAuthenticationHandler : IOAuthAuthenticationHandler
    {
        private readonly ClientAuthorisation _clientAuthorisation;

        public ClientAuthorisationAuthenticationHandler(ClientAuthorisation client_authorisation)
        {
            _clientAuthorisation = client_authorisation;
        }

        public bool CanBeInvalidated => false;
        
        public Task<string?> GetAccessTokenAsync(CancellationToken cancellation_token = default)
        {
            // Yields null when no OAuth data is set, without throwing.
            return Task.FromResult(_clientAuthorisation.OAuth?.AccessToken);
        }

        public Task InvalidateAsync(CancellationToken cancellation_token = default)
        {
            // Clears the shared ClientAuthorisation, so every later token read returns null until
            // OAuth is set again.
            _clientAuthorisation.OAuth = null;
            return Task.CompletedTask;
        }
    }
}
