using System;
using Microsoft.SharePoint.Client;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.SharePoint2013.Library
{
    /// <summary>
    /// A client context that logs each request it sends.
    /// </summary>
    public class DefaultClientContext : ClientContext
    {
        public DefaultClientContext(Uri web_url, IContextBase logger) : base(web_url)
        {
            ExecutingWebRequest += (sender, e) => logger.LogDebugMessage(LogLevel.Trace, $"SharePoint request to '{Url}'");
        }
    }
}
