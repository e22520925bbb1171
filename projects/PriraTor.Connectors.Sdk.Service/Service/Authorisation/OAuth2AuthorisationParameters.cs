using System;
using System.Collections.Generic;

namespace PriraTor.Connectors.Sdk.Service.Authorisation;

/// <summary>The OAuth 2 endpoints and client a host uses to sign the user in for a connector.</summary>
public class OAuth2AuthorisationParameters
{
    public OAuth2GrantTypes GrantType { get; set; }

    public Uri AuthorizationEndpointUri { get; set; }

    public Dictionary<string, string> AuthorizationEndpointAdditionalParameters { get; set; }

    public Uri TokenEndpointUri { get; set; }

    public Dictionary<string, string> TokenEndpointAdditionalParameters { get; set; }

    public Uri RedirectUri { get; set; }

    public string ClientId { get; set; }

    public string ClientSecret { get; set; }

    /// <summary>Space separated scopes.</summary>
    public string Scope { get; set; }

    public bool IgnoreSslCertificateErrors { get; set; }
}
