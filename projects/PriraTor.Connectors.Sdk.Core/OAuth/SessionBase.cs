using System;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.Sdk.OAuth;

/// <summary>
/// What client and service sessions share: the stored token while valid, else a refreshed one, else
/// AcquireTokenAsync (sign-in on the client; the service has none).
/// </summary>
public abstract class SessionBase : ISession
{
    readonly SemaphoreSlim _lock = new SemaphoreSlim(1, 1);

    protected SessionBase(ILogger logger, OAuthClient client, ITokenStore token_store, IAuthorizationProvider authorisation_provider)
    {
        Logger = logger;
        Client = client;
        TokenStore = token_store;
        AuthorisationProvider = authorisation_provider;
    }

    public ILogger Logger { get; }

    public OAuthClient Client { get; }

    protected ITokenStore TokenStore { get; }

    protected IAuthorizationProvider AuthorisationProvider { get; }

    public IToken CurrentToken => TokenStore.Token;

    public async Task<string> GetTokenAsync()
    {
        await _lock.WaitAsync().ConfigureAwait(false);
        try
        {
            var token = TokenStore.Token;
            if (IsValid(token))
            {
                return token.AccessToken;
            }
            Token renewed = null;
            if (AuthorisationProvider != null && !string.IsNullOrEmpty(token?.RefreshToken))
            {
                Logger.LogDebugMessage(LogLevel.Debug, "Refreshing the access token");
                try
                {
                    renewed = await AuthorisationProvider.RefreshTokenAsync(Client, token).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    // A refresh token the server no longer accepts falls back to signing in.
                    Logger.LogException(LogLevel.Warning, ex);
                }
            }
            if (renewed == null)
            {
                Logger.LogDebugMessage(LogLevel.Debug, "Acquiring a new access token");
                renewed = await AcquireTokenAsync().ConfigureAwait(false);
            }
            if (renewed == null || string.IsNullOrEmpty(renewed.AccessToken))
            {
                throw new UnauthorizedAccessException("No access token was obtained");
            }
            TokenStore.Token = renewed;
            return renewed.AccessToken;
        }
        finally
        {
            _lock.Release();
        }
    }

    public void Invalidate()
    {
        var token = TokenStore.Token;
        if (token != null)
        {
            // The refresh token stays, so the next GetTokenAsync refreshes instead of signing in.
            TokenStore.Token = new Token { RefreshToken = token.RefreshToken, TokenType = token.TokenType, AdditionalProperties = token.AdditionalProperties };
        }
        OnInvalidate();
    }

    public void LogOut()
    {
        TokenStore.Token = null;
        OnLogOut();
    }

    public virtual void OnInvalidate()
    {
    }

    public virtual void OnLogOut()
    {
    }

    /// <summary>A token when neither stored nor refreshable; null (or throwing) when none can be had.</summary>
    protected abstract Task<Token> AcquireTokenAsync();

    static bool IsValid(IToken token)
    {
        // A minute of margin, so a token does not expire on its way to the server.
        return !string.IsNullOrEmpty(token?.AccessToken) && (token.ExpiresAt == null || token.ExpiresAt.Value > DateTime.UtcNow.AddMinutes(1));
    }
}
