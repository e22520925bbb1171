namespace PriraTor.Integrations.Authentication.OAuth2;

/// <summary>Keeps the tokens of the authentication handlers, by key.</summary>
public interface IOAuth2TokenManager
{
    /// <summary>Null when no token is kept under key.</summary>
    OAuthToken GetToken(string key);

    void SetToken(string key, OAuthToken token);
}
