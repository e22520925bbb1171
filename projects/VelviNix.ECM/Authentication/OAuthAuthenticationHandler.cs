/*
 * Gives the client an access token from the host's OAuth 2 handler, and turns a token response
 * that carries an error code into an exception instead of returning a token.
 */
using System;
using System.Threading;
using PriraTor.Connectors.VelviNix.Ecm.Library;
using PriraTor.Integrations.Authentication.OAuth2;

namespace PriraTor.Connectors.VelviNix.Ecm.Authentication
{
    /// <summary>
    /// Hands the client the host's OAuth 2 access token, renewed when needed; a refused token request throws.
    /// </summary>
    public class OAuthAuthenticationHandler : IOAuthAuthenticationHandler
    {
        private readonly IOAuth2AuthenticationHandler _handler;

        public OAuthAuthenticationHandler(IOAuth2AuthenticationHandler handler)
        {
            _handler = handler;
        }

        public string GetAccessToken()
        {
            // Blocks the calling thread until the host's call finishes; with no cancellation the
            // wait has no bound, and exceptions from the call surface here.
            var token = _handler.GetOrRenewTokenAsync(CancellationToken.None).GetAwaiter().GetResult();
            // Only a non-empty ErrorCode counts as failure.
            if (!string.IsNullOrEmpty(token.ErrorCode))
            {
                throw new InvalidOperationException($"OAuth sign-in failed: {token.ErrorCode} {token.ErrorDescription}");
            }
            return token.AccessToken;
        }
    }
}
