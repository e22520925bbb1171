/*
 * Immutable settings for obtaining OAuth 2 tokens: grant type, endpoints, client and user
 * credentials, subject and redirect URI; as a record it compares by value across all properties.
 */
using System;
using PriraTor.Integrations.Authentication.OAuth2;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Authentication;

public record OidcAuthenticationOptions : IAuthenticationOptions
{
    public OAuth2GrantTypes GrantType { get; init; }

    public Uri? AuthorisationEndpoint { get; init; }
    
    public Uri? TokenEndpoint { get; init; }

    public bool IgnoreSslCertificateErrors { get; init; }

    public string? ClientId { get; init; }
    
    public string? ClientSecret { get; init; }

    public string? Username { get; init; }
    
    public string? Password { get; init; }
    
    public string? Subject { get; init; }
    
    public string? RedirectUri { get; init; }
}
