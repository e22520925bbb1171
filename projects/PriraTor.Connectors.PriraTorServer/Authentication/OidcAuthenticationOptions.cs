using PriraTor.Integrations.Authentication.OAuth2;

namespace PriraTor.Connectors.PriraTorServer.Authentication;

/// <summary>
/// OpenID Connect client settings; a record, so options compare by value.
/// </summary>
public record OidcAuthenticationOptions : IAuthenticationOptions
{
    public OAuth2GrantTypes GrantType { get; init; }

    public Uri TokenEndpoint { get; init; }

    public bool IgnoreSslCertificateErrors { get; init; }

    public string ClientId { get; init; }

    public string ClientSecret { get; init; }
}
