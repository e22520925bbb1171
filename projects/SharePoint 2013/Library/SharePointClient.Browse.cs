using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Microsoft.SharePoint.Client;
using PriraTor.Connectors.SharePoint2013.Library.Workflow;

namespace PriraTor.Connectors.SharePoint2013.Library
{
    public partial class SharePointClient
    {
        /// <summary>
        /// Gives the node the scheme and host of the URL it was asked for, so it can be opened the same way again.
        /// </summary>
        void ApplyNodeUrl(ClientContext client_context, SPNode node, string url)
        {
            if (!string.IsNullOrEmpty(node.ServerRelativeUrl))
                node.URL = SPHelper.UrlJoin(new Uri(url).GetLeftPart(UriPartial.Authority), node.ServerRelativeUrl);
        }

        /// <summary>
        /// Adds the folders (and, with include_files, the files) directly inside the URL's folder or list.
        /// </summary>
        void GetSubFolders(ClientContext client_context, WebUrl weburl, bool include_files, SPObservableCollection<SPNode> node_collection, CancellationToken cancellation_token)
        {
            string folder_path = "/" + SPHelper.UrlJoin(client_context.Web.ServerRelativeUrl, weburl.FileUrl).Trim('/');
            var folder = client_context.Web.GetFolderByServerRelativeUrl(folder_path);
            var folders = client_context.LoadQuery(folder.Folders);
            var files = client_context.LoadQuery(folder.Files);
            client_context.ExecuteQuery();

            node_collection.AddRange(folders.Select(f => GetListItemInfo(client_context, f.ListItemAllFields)));
            cancellation_token.ThrowIfCancellationRequested();
            if (include_files)
                node_collection.AddRange(files.Select(f => GetListItemInfo(client_context, f.ListItemAllFields)));
        }

        /// <summary>
        /// Workflow associations of a content type in the list at page_url that can be started by hand.
        /// </summary>
        public IEnumerable<SPWorkflowAssociation> GetContentTypeWorkflowAssociations(string page_url, string content_type_name)
        {
            using (var client_context = GetClientContext(page_url, out var weburl))
            {
                var document_library = GetListFromWebByRootFolder(client_context, weburl.ListRootFolder);
                var content_types = client_context.LoadQuery(document_library.ContentTypes.Where(c => c.Name == content_type_name));
                client_context.ExecuteQuery();

                var content_type = content_types.FirstOrDefault();
                if (content_type == null)
                    return Enumerable.Empty<SPWorkflowAssociation>();

                var associations = client_context.LoadQuery(content_type.WorkflowAssociations.Where(w => w.Enabled && w.AllowManual));
                client_context.ExecuteQuery();
                return associations.Select(w => new SPWorkflowAssociation(w)).ToArray();
            }
        }
    }
}
