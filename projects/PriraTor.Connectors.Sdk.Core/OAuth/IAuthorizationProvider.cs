using System;
using System.Threading.Tasks;

namespace PriraTor.Connectors.Sdk.OAuth;

/// <summary>One OAuth 2 flow: where the user signs in, and how a token is obtained and renewed.</summary>
public interface IAuthorizationProvider
{
    /// <summary>The page the sign-in window opens; the server returns to client.RedirectUri.</summary>
    Uri GetAuthorizationUri(OAuthClient client, string state);

    /// <summary>The token for the address the server redirected to (code or token in it); null when it holds an error.</summary>
    Task<Token> GetTokenAsync(OAuthClient client, Uri redirect_uri);

    /// <summary>A new token for the refresh token of the old one; null when the flow cannot refresh.</summary>
    Task<Token> RefreshTokenAsync(OAuthClient client, IToken token);
}
