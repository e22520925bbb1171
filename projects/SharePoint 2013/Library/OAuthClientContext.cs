using System;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.SharePoint.Authentication;

namespace PriraTor.Connectors.SharePoint2013.Library
{
    /// <summary>
    /// A context that sends the OAuth session's access token as a bearer token with every request.
    /// </summary>
    public class OAuthClientContext : DefaultClientContext
    {
        public OAuthClientContext(Uri web_url, IContextBase logger, IOAuthAuthenticationHandler oauth_session) : base(web_url, logger)
        {
            ExecutingWebRequest += (sender, e) =>
                e.WebRequestExecutor.RequestHeaders["Authorization"] = "Bearer " + oauth_session.GetAccessToken();
        }
    }
}
