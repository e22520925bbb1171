/*
 * Hands out the access token for one set of options and keeps it in a token manager that may be
 * shared. The key is the token endpoint, client id, grant and scope, so handlers with equal values
 * see the same token. GetOrRenewTokenAsync lets one caller in at a time through a one-slot
 * semaphore. It returns the kept token while it has no error and is more than 30 seconds from
 * expiry. Otherwise it tries a refresh and then falls back to acquiring a token through the flow.
 * InvalidateTokenAsync keeps only the refresh token, so the next call refreshes.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Integrations.Authentication.OAuth2;

sealed class OAuth2AuthenticationHandler : IOAuth2AuthenticationHandler
{
    /// <summary>A token this close to its expiry is renewed rather than handed out.</summary>
    static readonly TimeSpan ExpiryMargin = TimeSpan.FromSeconds(30);

    readonly OAuth2AuthenticationOptions _options;
    readonly OAuth2AuthorisationFlow _flow;
    readonly IOAuth2TokenManager _tokenManager;
    readonly IOAuth2SignInHandler _signInHandler;
    readonly string _key;
    readonly SemaphoreSlim _lock = new SemaphoreSlim(1, 1);

    public OAuth2AuthenticationHandler(OAuth2AuthenticationOptions options, OAuth2AuthorisationFlow flow, IOAuth2TokenManager token_manager, IOAuth2SignInHandler sign_in_handler)
    {
        _options = options;
        _flow = flow;
        _tokenManager = token_manager;
        _signInHandler = sign_in_handler;
        // Null parts join as empty text; endpoint E, client c, ClientCredentials and a null scope
        // give "E|c|ClientCredentials|".
        _key = string.Join("|", options.TokenEndpointUri, options.ClientId, options.GrantType, options.Scope);
    }

    public async Task<OAuthToken> GetOrRenewTokenAsync(CancellationToken cancellation_token)
    {
        // Waiting callers queue here and, once let in, find the token the previous caller stored
        // instead of renewing again.
        await _lock.WaitAsync(cancellation_token).ConfigureAwait(false);
        try
        {
            var token = _tokenManager.GetToken(_key);
            if (token != null && string.IsNullOrEmpty(token.ErrorCode) && !string.IsNullOrEmpty(token.AccessToken)
                && token.ExpiresAt > DateTimeOffset.UtcNow + ExpiryMargin)
            {
                return token;
            }

            // The flow returns null when there is no refresh token or the grant is implicit; a
            // null or an error answer both lead to a full acquisition.
            var renewed = await _flow.RefreshTokenAsync(token, cancellation_token).ConfigureAwait(false);
            if (renewed == null || !string.IsNullOrEmpty(renewed.ErrorCode))
                renewed = await AcquireTokenAsync(cancellation_token).ConfigureAwait(false);

            // Stored even when ErrorCode is set; such a token fails the validity check, so the
            // next call tries again.
            _tokenManager.SetToken(_key, renewed);
            return renewed;
        }
        finally
        {
            _lock.Release();
        }
    }

    async Task<OAuthToken> AcquireTokenAsync(CancellationToken cancellation_token)
    {
        if (!_flow.RequiresUserInteraction)
            return await _flow.AcquireTokenAsync(AcquireTokenContext.Empty, cancellation_token).ConfigureAwait(false);

        // A new random value of 32 hex digits goes into both the authorisation address and the
        // context passed to the flow.
        var state = Guid.NewGuid().ToString("N");
        var answer = await _signInHandler.SignInAsync(_flow.GetAuthorizationUri(_options.DesktopRedirectUri, state), _options.DesktopRedirectUri, cancellation_token).ConfigureAwait(false);
        return await _flow.AcquireTokenAsync(new AcquireTokenContext(_options.DesktopRedirectUri, answer, state), cancellation_token).ConfigureAwait(false);
    }

    public Task InvalidateTokenAsync(CancellationToken cancellation_token)
    {
        var token = _tokenManager.GetToken(_key);
        if (token != null)
        {
            // The refresh token stays, so the next GetOrRenewTokenAsync refreshes.
            _tokenManager.SetToken(_key, new OAuthToken { RefreshToken = token.RefreshToken, ExpiresAt = DateTimeOffset.MinValue });
        }
        return Task.CompletedTask;
    }
}
