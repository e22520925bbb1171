using System;
using System.Collections.Generic;

namespace PriraTor.Integrations.Authentication.OAuth2;

/// <summary>The OAuth 2 endpoints, client and grant a connector signs in with.</summary>
public class OAuth2AuthenticationOptions
{
    public OAuth2GrantTypes GrantType { get; set; }

    public Uri AuthorizationEndpointUri { get; set; }

    public Dictionary<string, string> AuthorizationEndpointAdditionalParameters { get; set; }

    public Uri TokenEndpointUri { get; set; }

    public Dictionary<string, string> TokenEndpointAdditionalParameters { get; set; }

    public ClientAuthenticationMethods ClientAuthenticationMethod { get; set; }

    public string ClientId { get; set; }

    public string ClientSecret { get; set; }

    /// <summary>Where the authorisation server returns to on the desktop (a localhost address).</summary>
    public string DesktopRedirectUri { get; set; }

    /// <summary>Space separated scopes.</summary>
    public string Scope { get; set; }

    public bool IgnoreSslCertificateErrors { get; set; }
}
