namespace PriraTor.Connectors.Sdk.Service.Authorisation;

/// <summary>OAuth 2 grant a connector asks the host to use.</summary>
public enum OAuth2GrantTypes
{
    AuthorizationCode = 0,
    AuthorisationCode = AuthorizationCode,
    Explicit = AuthorizationCode,

    Implicit = 1
}
