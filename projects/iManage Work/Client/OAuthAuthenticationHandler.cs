/*
 * Adapts an OAuth2 token handler to the REST client's authentication interface.
 * GetAccessTokenAsync gets or renews a token and returns its access token string, or null when no
 * token comes back. InvalidateAsync forwards to the token handler.
 */
using System.Threading;
using System.Threading.Tasks;
using PriraTor.iManageWork.RestApi.Authentication;
using PriraTor.Integrations.Authentication.OAuth2;

namespace PriraTor.Connectors.iManageWork.Client;

internal class OAuthAuthenticationHandler : IAuthenticationHandler
{
    private readonly IOAuth2AuthenticationHandler _authenticationHandler;

    public OAuthAuthenticationHandler(IOAuth2AuthenticationHandler authentication_handler)
    {
        _authenticationHandler = authentication_handler;
    }

    public bool CanBeInvalidated => true;

    public async Task<string?> GetAccessTokenAsync(CancellationToken cancellation_token)
    {
        // ConfigureAwait(false) avoids resuming on the caller's synchronization context.
        var token = await _authenticationHandler.GetOrRenewTokenAsync(cancellation_token).ConfigureAwait(false);
        return token?.AccessToken;
    }

    public Task InvalidateAsync(CancellationToken cancellation_token)
    {
        return _authenticationHandler.InvalidateTokenAsync(cancellation_token);
    }
}
