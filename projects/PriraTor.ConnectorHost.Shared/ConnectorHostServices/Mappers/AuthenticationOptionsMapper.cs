/*
 * Converts OAuth 2 sign-in options between the integration library's OAuth2AuthenticationOptions
 * and the wire AuthenticationOptions. The two Map overloads mirror each other member by member.
 * Only the two endpoint addresses change form, a Uri on the host side and a string on the wire, so
 * a new member must be added to both overloads to survive a round trip.
 */
using System;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
using PriraTor.Integrations.Authentication.OAuth2;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;

/// <summary>OAuth 2 options to and from the wire; null stays null.</summary>
public static class AuthenticationOptionsMapper
{
    /// <summary>
    /// Host-to-wire direction: each endpoint Uri is sent as its OriginalString, the text it was
    /// built from, so a relative or unescaped address keeps its exact spelling; a null Uri stays
    /// null.
    /// </summary>
    public static AuthenticationOptions Map(OAuth2AuthenticationOptions options)
    {
        return options == null ? null : new AuthenticationOptions
        {
            GrantType = options.GrantType,
            AuthorizationEndpointUri = options.AuthorizationEndpointUri?.OriginalString,
            AuthorizationEndpointAdditionalParameters = options.AuthorizationEndpointAdditionalParameters,
            TokenEndpointUri = options.TokenEndpointUri?.OriginalString,
            TokenEndpointAdditionalParameters = options.TokenEndpointAdditionalParameters,
            ClientAuthenticationMethod = options.ClientAuthenticationMethod,
            ClientId = options.ClientId,
            ClientSecret = options.ClientSecret,
            DesktopRedirectUri = options.DesktopRedirectUri,
            Scope = options.Scope,
            IgnoreSslCertificateErrors = options.IgnoreSslCertificateErrors
        };
    }

    /// <summary>
    /// Wire-to-host direction: endpoint strings are parsed with UriKind.RelativeOrAbsolute, so
    /// "/oauth/token" becomes a relative Uri instead of throwing, while malformed text can still
    /// throw UriFormatException.
    /// </summary>
    public static OAuth2AuthenticationOptions Map(AuthenticationOptions options)
    {
        return options == null ? null : new OAuth2AuthenticationOptions
        {
            GrantType = options.GrantType,
            AuthorizationEndpointUri = options.AuthorizationEndpointUri == null ? null : new Uri(options.AuthorizationEndpointUri, UriKind.RelativeOrAbsolute),
            AuthorizationEndpointAdditionalParameters = options.AuthorizationEndpointAdditionalParameters,
            TokenEndpointUri = options.TokenEndpointUri == null ? null : new Uri(options.TokenEndpointUri, UriKind.RelativeOrAbsolute),
            TokenEndpointAdditionalParameters = options.TokenEndpointAdditionalParameters,
            ClientAuthenticationMethod = options.ClientAuthenticationMethod,
            ClientId = options.ClientId,
            ClientSecret = options.ClientSecret,
            DesktopRedirectUri = options.DesktopRedirectUri,
            Scope = options.Scope,
            IgnoreSslCertificateErrors = options.IgnoreSslCertificateErrors
        };
    }
}
