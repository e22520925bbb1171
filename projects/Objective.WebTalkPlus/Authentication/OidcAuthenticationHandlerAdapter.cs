/*
 * Adapts an IOAuth2AuthenticationHandler to IOAuthAuthenticationHandler: token reads go through
 * get-or-renew and turn an error response into an exception, and invalidation is passed straight
 * through.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Integrations.Authentication.OAuth2;
using PriraTor.ObjectiveEcmApi.Authentication;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Authentication
{
    internal class OidcAuthenticationHandlerAdapter: IOAuthAuthenticationHandler
    {
        private readonly IOAuth2AuthenticationHandler _authenticationHandler;

        public OidcAuthenticationHandlerAdapter(IOAuth2AuthenticationHandler authentication_handler)
        {
            _authenticationHandler = authentication_handler;
        }
        
        public bool CanBeInvalidated => true;

        public async Task<string?> GetAccessTokenAsync(CancellationToken cancellation_token = default)
        {
            // Does not resume on the caller's context.
            var token = await _authenticationHandler.GetOrRenewTokenAsync(cancellation_token).ConfigureAwait(false);

            // No token at all yields null, not an error.
            if (token == null)
                return null;

            if (string.IsNullOrEmpty(token.ErrorCode))
                return token.AccessToken;

            // A non-empty ErrorCode wins over any AccessToken; code "x" with description "y" gives
            // the message "[x] y".
            throw new Exception("[" + token.ErrorCode + "] " + token.ErrorDescription);
        }

        public Task InvalidateAsync(CancellationToken cancellation_token = default)
        {
            return _authenticationHandler.InvalidateTokenAsync(cancellation_token);
        }
    }
}
