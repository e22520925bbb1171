using System;

namespace PriraTor.Connectors.Sdk.Service.Authorisation;

/// <summary>The OAuth 2 access token the host obtained for the user.</summary>
public class OAuth2ClientAuthorisation
{
    public string AccessToken { get; set; }

    public DateTime ExpiresAt { get; set; }
}
