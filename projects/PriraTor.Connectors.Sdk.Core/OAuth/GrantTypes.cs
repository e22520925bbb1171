namespace PriraTor.Connectors.Sdk.OAuth;

/// <summary>The OAuth 2 flow a client connector signs in with.</summary>
public enum GrantTypes
{
    AuthorizationCode,
    Implicit
}
