/*
 * Holds the OAuth 2 settings a connector gives a client so the user can sign in: the grant type,
 * the authorization and token endpoints with extra parameters for each, and the client id, secret,
 * redirect URI and scope.
 */
using System;
using System.Collections.Generic;

namespace PriraTor.IntegrationServices.Contracts.V1.Models
{
    /// <summary>The OAuth 2 endpoints and client with which a client signs the user in.</summary>
    public class OAuth2AuthorisationParameters
    {
        public OAuth2GrantTypes GrantType { get; set; }

        public Uri AuthorizationEndpointUri { get; set; }

        /// <summary>
        /// Extra name/value pairs for the authorization endpoint; nothing initialises it, so it is
        /// null unless set.
        /// </summary>
        public Dictionary<string, string> AuthorizationEndpointAdditionalParameters { get; set; }

        public Uri TokenEndpointUri { get; set; }

        public Dictionary<string, string> TokenEndpointAdditionalParameters { get; set; }

        public Uri RedirectUri { get; set; }

        public string ClientId { get; set; }

        public string ClientSecret { get; set; }

        public string Scope { get; set; }

        public bool IgnoreSslCertificateErrors { get; set; }
    }
}
