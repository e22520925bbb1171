using System;

namespace PriraTor.Connectors.SharePoint.Authentication
{
    /// <summary>
    /// The inbuilt app registration and the delegated scopes it asks for on a site.
    /// </summary>
    public static class AzureAppRegistration
    {
        /// <summary>
        /// The inbuilt registration; its client id is in no part, so a Custom registration supplies one.
        /// </summary>
        public static OAuthConnectionSettings OAuthConnectionSettings { get; } = new OAuthConnectionSettings();

        /// <summary>
        /// SharePoint's delegated scopes are named on the site's host, e.g. "https://contoso.sharepoint.com/AllSites.Manage".
        /// </summary>
        public static string[] GetDelegatedScopes(string site_url)
        {
            var host = new Uri(site_url).GetLeftPart(UriPartial.Authority);
            return new[] { host + "/AllSites.Manage", "offline_access" };
        }
    }
}
