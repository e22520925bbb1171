using System;

namespace PriraTor.IntegrationServices.Contracts.V1.Models
{
    /// <summary>The OAuth 2 access token the client obtained.</summary>
    public class OAuth2ClientAuthorisation
    {
        public string AccessToken { get; set; }

        public DateTime ExpiresAt { get; set; }
    }
}
