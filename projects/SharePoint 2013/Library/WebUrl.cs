using System;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.SharePoint2013.Library
{
    /// <summary>
    /// A page URL split into its web (SiteUri) and the path below the web (FileUrl), whose first segment, or first
    /// two under "Lists", names the list's root folder.
    /// </summary>
    public class WebUrl
    {
        public WebUrl(Uri web_url, Uri page_uri, IContextBase logger)
        {
            SiteUri = web_url;
            var web_path = Uri.UnescapeDataString(web_url.AbsolutePath).TrimEnd('/');
            var page_path = Uri.UnescapeDataString(page_uri.AbsolutePath).TrimEnd('/');
            var file_url = page_path.Length > web_path.Length ? page_path.Substring(web_path.Length).Trim('/') : "";

            // A list view page ("Docs/Forms/AllItems.aspx") names the list itself.
            var forms = file_url.IndexOf("/Forms/", StringComparison.OrdinalIgnoreCase);
            if (forms >= 0)
                file_url = file_url.Substring(0, forms);

            FileUrl = file_url;
            var segments = file_url.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            ListRootFolder = segments.Length == 0 ? ""
                : segments[0].Equals("Lists", StringComparison.OrdinalIgnoreCase) && segments.Length > 1 ? segments[0] + "/" + segments[1]
                : segments[0];
            logger.LogDebugMessage(LogLevel.Trace, $"Web url '{SiteUri}', file url '{FileUrl}', list root folder '{ListRootFolder}'");
        }

        public Uri SiteUri { get; }
        public string FileUrl { get; }
        public string ListRootFolder { get; }
    }
}
