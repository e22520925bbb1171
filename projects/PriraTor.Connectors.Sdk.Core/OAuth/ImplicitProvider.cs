/*
 * Reuses AuthorizationCodeProvider but asks for the token response type, and builds the token from
 * the values in the redirect's fragment.
 */
using System;
using System.Threading.Tasks;

namespace PriraTor.Connectors.Sdk.OAuth;

/// <summary>The implicit flow: the token comes in the redirect's fragment; it cannot be refreshed.</summary>
class ImplicitProvider : AuthorizationCodeProvider
{
    public ImplicitProvider(AuthorizationServer server) : base(server)
    {
    }

    protected override string ResponseType => "token";

    public override Task<Token> GetTokenAsync(OAuthClient client, Uri redirect_uri)
    {
        var values = ParseParameters(redirect_uri.Fragment);
        // Without an access_token value the result is null, not a partial token.
        return Task.FromResult(values.ContainsKey("access_token") ? ToToken(values) : null);
    }

    public override Task<Token> RefreshTokenAsync(OAuthClient client, IToken token)
    {
        // Null makes SessionBase.GetTokenAsync fall back to AcquireTokenAsync.
        return Task.FromResult<Token>(null);
    }
}
