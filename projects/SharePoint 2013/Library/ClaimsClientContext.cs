using System;
using System.Net;
using PriraTor.Connectors.Sdk.Client;

namespace PriraTor.Connectors.SharePoint2013.Library
{
    /// <summary>
    /// A context for claims-based sites, signing in as the user the program runs as.
    /// </summary>
    public class ClaimsClientContext : DefaultClientContext
    {
        public ClaimsClientContext(Uri web_url, IContext context) : base(web_url, context)
        {
            Credentials = CredentialCache.DefaultNetworkCredentials;
        }
    }
}
