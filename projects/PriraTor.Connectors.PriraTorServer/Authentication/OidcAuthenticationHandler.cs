/*
 * Attaches an OAuth2 bearer token to each request and recovers once from a rejected token.
 * SendAsyncCore gets or renews a token from the injected OAuth2 handler and sets the Authorization
 * header. SendAsync calls it, and on a 401 response it disposes that response, invalidates the
 * token and sends the same request again. The second response is returned whatever its status.
 */
namespace PriraTor.Connectors.PriraTorServer.Authentication;

using PriraTor.Integrations.Authentication.OAuth2;

using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

public class OidcAuthenticationHandler : DelegatingHandler
{
    private readonly IOAuth2AuthenticationHandler _authenticationHandler;

    public OidcAuthenticationHandler(IOAuth2AuthenticationHandler authentication_handler)
    {
        _authenticationHandler = authentication_handler;
    }

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellation_token)
    {
        var response = await SendAsyncCore(request, cancellation_token).ConfigureAwait(continueOnCapturedContext: false);

        if (response.StatusCode == HttpStatusCode.Unauthorized)
        {
            response.Dispose();

            // Invalidate token in case
            await _authenticationHandler.InvalidateTokenAsync(cancellation_token).ConfigureAwait(continueOnCapturedContext: false);

            // And retry
            return await SendAsyncCore(request, cancellation_token).ConfigureAwait(continueOnCapturedContext: false);
        }

        return response;
    }

    private async Task<HttpResponseMessage> SendAsyncCore(HttpRequestMessage request, CancellationToken cancellation_token)
    {
        var token = await _authenticationHandler.GetOrRenewTokenAsync(cancellation_token).ConfigureAwait(continueOnCapturedContext: false);

        // Setting Authorization replaces any earlier value, so the retry carries the token
        // obtained after invalidation rather than the rejected one.
        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token?.AccessToken);

        return await base.SendAsync(request, cancellation_token).ConfigureAwait(continueOnCapturedContext: false);
    }
}
