/*
 * Holds a token endpoint answer: on Success the access token, its type, the refresh token and
 * ExpiresIn; otherwise Error, ErrorDescription and ErrorUri. ExpiresIn is an int lifetime, whereas
 * OAuth2ClientAuthorisation keeps an ExpiresAt moment.
 */
using System;

namespace PriraTor.IntegrationServices.Contracts.V1.Response
{
    /// <summary>The token endpoint's answer.</summary>
    public class OAuthAccessTokenResponse
    {
        public DateTime ResponseTime { get; set; }

        public bool Success { get; set; }

        public string AccessToken { get; set; }

        public int ExpiresIn { get; set; }

        public string RefreshToken { get; set; }

        public string TokenType { get; set; }

        public string Error { get; set; }

        public string ErrorDescription { get; set; }

        public string ErrorUri { get; set; }
    }
}
