/*
 * Carries a connector's OAuth2 settings as a protobuf message, so they can pass between the host
 * and the application. The endpoint and redirect addresses are strings; the two dictionaries hold
 * extra parameters for the authorization and token endpoints. The grant type and the client
 * authentication method use the shared OAuth2 enums.
 */
using System.Collections.Generic;
using PriraTor.Integrations.Authentication.OAuth2;
using ProtoBuf;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;

/// <summary>A connector's OAuth2AuthenticationOptions, its addresses as text.</summary>
[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class AuthenticationOptions
{
    public OAuth2GrantTypes GrantType { get; set; }

    public string AuthorizationEndpointUri { get; set; }

    public Dictionary<string, string> AuthorizationEndpointAdditionalParameters { get; set; }

    public string TokenEndpointUri { get; set; }

    public Dictionary<string, string> TokenEndpointAdditionalParameters { get; set; }

    public ClientAuthenticationMethods ClientAuthenticationMethod { get; set; }

    public string ClientId { get; set; }

    public string ClientSecret { get; set; }

    public string DesktopRedirectUri { get; set; }

    public string Scope { get; set; }

    public bool IgnoreSslCertificateErrors { get; set; }
}
