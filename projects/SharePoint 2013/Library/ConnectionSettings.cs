/*
 * Holds connection values as plain properties: site URL, tenant, domain, user name and password,
 * sign-in method, and OAuth options and session, with no checks.
 */
using PriraTor.Connectors.SharePoint.Authentication;

namespace PriraTor.Connectors.SharePoint2013.Library
{
    /// <summary>
    /// The parsed connection settings both connectors hand to SharePointClient.
    /// </summary>
    public class ConnectionSettings
    {
        public string SiteUrl { get; set; }
        public string TenantId { get; set; }
        public string Domain { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public AuthenticationMethods AuthenticationMethod { get; set; }
        public OAuthConnectionSettings OAuthOptions { get; set; }
        public IOAuthAuthenticationHandler OAuthSession { get; set; }
    }
}
