using System;
using System.Net;
using Microsoft.SharePoint.Client;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.SharePoint2013.Library
{
    /// <summary>
    /// A context for SharePoint Online sites with legacy authentication: the user name and password go with every
    /// request.
    /// </summary>
    public class SPOnlineLegacyClientContext : DefaultClientContext
    {
        public SPOnlineLegacyClientContext(Uri web_url, string username, string password, IContextBase logger) : base(web_url, logger)
        {
            Credentials = new NetworkCredential(username, password);
        }
    }
}
