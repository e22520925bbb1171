/*
 * Attaches a bearer token to each outgoing request and drops the cached token when the service
 * answers 401. Before sending, it asks the injected OAuth2 handler for a current token, renewing
 * it if needed. After a response, an Unauthorized status invalidates that token and returns true
 * to the base class; every other path returns false.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.Bellerio.PEPPOL.ApiClients;
using PriraTor.Integrations.Authentication.OAuth2;
using Microsoft.Extensions.Logging;

using ILogger = Microsoft.Extensions.Logging.ILogger;

namespace PriraTor.Connectors.Bellerio.PEPPOL.OAuth
{
    internal class OAuthAuthenticationHandler : AuthenticationHandler
    {
        private readonly IOAuth2AuthenticationHandler _authenticationHandler;
        public const string AUTHORISATION_HEADER = "Authorization";

        public OAuthAuthenticationHandler(ILogger logger, IOAuth2AuthenticationHandler authentication_handler)
            : base(logger)
        {
            // The handler is required up front, so a missing one fails at construction rather than
            // on the first request.
            _authenticationHandler = authentication_handler ?? throw new ArgumentNullException(nameof(authentication_handler));
        }

        protected override async Task<bool> ProcessRequest(HttpRequestMessage request, CancellationToken cancellation_token)
        {
            var token = await _authenticationHandler.GetOrRenewTokenAsync(cancellation_token).ConfigureAwait(false);

            // A null token yields a Bearer header with no parameter rather than an exception.
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token?.AccessToken);
            return false;
        }

        protected override async Task<bool> ProcessResponse(HttpRequestMessage request, HttpResponseMessage response, CancellationToken cancellation_token)
        {
            if (response.StatusCode == HttpStatusCode.Unauthorized)
            {
                Logger.LogWarning("Request was unauthorised, invalidating session");
                // Invalidating before returning means the next ProcessRequest call cannot reuse
                // the rejected token.
                await _authenticationHandler.InvalidateTokenAsync(cancellation_token).ConfigureAwait(false);
                return true;
            }

            return false;
        }
    }
}
