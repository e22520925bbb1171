/*
 * Settings for OAuth sign-in: the grant type, both endpoints, the client's id and secret, and the
 * redirect address, all settable after construction; OAuthAuthenticationOptionsMapper copies them
 * into the host's options.
 */
using System;
using PriraTor.Connectors.VelviNix.Ecm.Library;
using PriraTor.Integrations.Authentication.OAuth2;

namespace PriraTor.Connectors.VelviNix.Ecm.Authentication
{
    /// <summary>
    /// Sign-in with an OAuth 2 access token from the server's authorisation endpoints.
    /// </summary>
    public class OAuthAuthenticationOptions : IAuthenticationOptions
    {
        public AuthenticationMethods Type => AuthenticationMethods.OAuth;

        public OAuth2GrantTypes GrantType { get; set; }

        public Uri AuthorizationEndpointUri { get; set; }

        public Uri TokenEndpointUri { get; set; }

        public string ClientId { get; set; }

        /// <summary>
        /// A null or empty secret makes the mapper send no client authentication.
        /// </summary>
        public string ClientSecret { get; set; }

        /// <summary>
        /// Becomes the host options' DesktopRedirectUri.
        /// </summary>
        public string RedirectUri { get; set; }
    }
}
