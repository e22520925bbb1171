namespace PriraTor.Integrations.Authentication.OAuth2;

/// <summary>The OAuth 2 grant used to obtain a token.</summary>
public enum OAuth2GrantTypes
{
    AuthorizationCode = 0,
    Implicit = 1,
    ClientCredentials = 2,
    PasswordCredentials = 3,
    TokenExchange = 4
}
