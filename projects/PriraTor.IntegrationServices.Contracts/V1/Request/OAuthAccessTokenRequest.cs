/*
 * Carries the token-endpoint members of OAuth2AuthorisationParameters together with the received
 * authorization Code. These are the token endpoint URI, the client credentials, the redirect URI,
 * the scope, the extra parameters and the certificate-error flag.
 */
using System;
using System.Collections.Generic;

namespace PriraTor.IntegrationServices.Contracts.V1.Request
{
    /// <summary>An authorization code to exchange at the token endpoint.</summary>
    public class OAuthAccessTokenRequest
    {
        public Uri TokenEndpointUri { get; set; }

        public string Code { get; set; }

        public string ClientId { get; set; }

        public string ClientSecret { get; set; }

        public Uri RedirectUri { get; set; }

        public string Scope { get; set; }

        public Dictionary<string, string> TokenEndpointAdditionalParameters { get; set; }

        public bool IgnoreSslCertificateErrors { get; set; }
    }
}
