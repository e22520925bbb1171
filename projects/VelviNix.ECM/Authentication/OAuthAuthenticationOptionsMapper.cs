/*
 * Copies a connection's OAuth settings one-for-one into the host's OAuth 2 options, deriving only
 * the client authentication method, which depends on whether a secret was given.
 */
using PriraTor.Integrations.Authentication.OAuth2;

namespace PriraTor.Connectors.VelviNix.Ecm.Authentication
{
    /// <summary>
    /// The OAuth 2 options the host signs in with, from the connection's OAuth options.
    /// </summary>
    public static class OAuthAuthenticationOptionsMapper
    {
        public static OAuth2AuthenticationOptions Map(OAuthAuthenticationOptions options)
        {
            // A null or empty ClientSecret selects None, and any other secret, e.g. "abc", selects
            // ClientSecretPost; the secret itself is copied in both cases.
            return new OAuth2AuthenticationOptions
            {
                GrantType = options.GrantType,
                AuthorizationEndpointUri = options.AuthorizationEndpointUri,
                TokenEndpointUri = options.TokenEndpointUri,
                ClientAuthenticationMethod = string.IsNullOrEmpty(options.ClientSecret) ? ClientAuthenticationMethods.None : ClientAuthenticationMethods.ClientSecretPost,
                ClientId = options.ClientId,
                ClientSecret = options.ClientSecret,
                DesktopRedirectUri = options.RedirectUri
            };
        }
    }
}
