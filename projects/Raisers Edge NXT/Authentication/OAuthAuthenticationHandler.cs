/*
 * Adapts the shared OAuth2 handler to the API client's IAuthenticationHandler contract, passing
 * token fetch, renewal and invalidation straight through to it.
 */
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi;
using PriraTor.Integrations.Authentication.OAuth2;

namespace PriraTor.Connectors.RaisersEdgeNxt.Authentication {
    internal class OAuthAuthenticationHandler : IAuthenticationHandler
    {
        private readonly IOAuth2AuthenticationHandler _authenticationHandler;

        public OAuthAuthenticationHandler(IOAuth2AuthenticationHandler authentication_handler)
        {
            _authenticationHandler = authentication_handler;
        }

        /// <summary>
        /// Reported as true because InvalidateAsync always forwards to the wrapped handler's token
        /// invalidation.
        /// </summary>
        public bool CanBeInvalidated => true;

        public async Task<string> GetAccessTokenAsync(CancellationToken cancellation_token)
        {
            var access_token = await _authenticationHandler.GetOrRenewTokenAsync(cancellation_token).ConfigureAwait(false);
            // Yields null rather than throwing when the wrapped handler returns no token.
            return access_token?.AccessToken;
        }

        public Task InvalidateAsync(CancellationToken cancellation_token)
        {
            return _authenticationHandler.InvalidateTokenAsync(cancellation_token);
        }
    }
}
