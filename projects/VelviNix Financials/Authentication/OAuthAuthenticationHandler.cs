/*
 * Adds a bearer token from an injected OAuth2 handler to each outgoing request. If the reply is
 * 401, it invalidates the token and resends the same request once. SendAsync runs this single
 * retry. SendAuthorisedAsync fetches or renews the token, sets the header and passes the request
 * to the next handler in the pipeline.
 */
using PriraTor.Integrations.Authentication.OAuth2;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using VelviNix.FinancialsApis.MessageHandlers;

namespace PriraTor.Connectors.VelviNix.Financials.Authentication
{
    class OAuthAuthenticationHandler : AuthenticationHandler
    {
        private readonly IOAuth2AuthenticationHandler _authenticationHandler;

        public OAuthAuthenticationHandler(IOAuth2AuthenticationHandler authentication_handler)
        {
            _authenticationHandler = authentication_handler;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellation_token)
        {
            var response = await SendAuthorisedAsync(request, cancellation_token).ConfigureAwait(false);
            if (response.StatusCode == HttpStatusCode.Unauthorized)
            {
                await _authenticationHandler.InvalidateTokenAsync(cancellation_token).ConfigureAwait(false);
                // The rejected response is disposed before its variable is overwritten, so it is
                // not left open. If the second attempt also returns 401, that response is returned
                // as it is, with no further retry.
                response.Dispose();
                response = await SendAuthorisedAsync(request, cancellation_token).ConfigureAwait(false);
            }
            return response;
        }

        private async Task<HttpResponseMessage> SendAuthorisedAsync(HttpRequestMessage request, CancellationToken cancellation_token)
        {
            var token = await _authenticationHandler.GetOrRenewTokenAsync(cancellation_token).ConfigureAwait(false);
            // The header is set again on each attempt, so the retry replaces the stale token with
            // the renewed one.
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token?.AccessToken);
            return await base.SendAsync(request, cancellation_token).ConfigureAwait(false);
        }
    }
}
