/*
 * Connects a generic browse window to a document-management REST client. It turns tab descriptors
 * and service items into viewer items, and it turns those viewer items back into service items.
 * Opening a tab, folder or workspace fetches its children through the client. Root tabs come from
 * a fixed list. Searches become criteria posted to the client. The client, the logging context and
 * the permitted selection types are set once in the constructor and shared by every call. The
 * presenter supplies the parent and the back/forward flags later through the mediator methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.UI.BrowseWindow;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;
using PriraTor.Connectors.Sdk.UI.Shared.Common;
using PriraTor.Connectors.AlraVia.eDocs.Rest.UI.Client;
using PriraTor.Connectors.AlraVia.eDocs.Rest.UI.Models;
using PriraTor.Connectors.AlraVia.eDocs.Rest.UI.ViewModels;
using System.Windows.Forms;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.AlraVia.eDocs.Rest.UI.Wpf
{
    partial class FolderBrowseWindowHandler :
        IBrowseWindowBaseMediator,
        IBrowseWindowMultiRootMediator,
        IBrowseWindowSearchMediator
    {
        public EdocsClient Client { get; }
        public IContext Context { get; }
        public IBrowseWindowPresenter Parent { get; private set; }
        public string WindowTitle { get; } = "eDOCS DM - Folder Browse";

        /// <summary>
        /// Built from the constructor arguments. GetDataAsync uses it to decide whether documents
        /// are listed, and GetSearchScopeAsync returns it as the search scope.
        /// </summary>
        public BrowseObjectDefinitions PermittedSelection { get; }

        /// <summary>
        /// These flags change only when the presenter calls UpdateBackPermitted or
        /// UpdateForwardPermitted.
        /// </summary>
        public bool CanNavigateBack { get; private set; }
        public bool CanNavigateForward { get; private set; }

        /// <summary>
        /// A null client or context throws ArgumentNullException at once. Passing no definitions
        /// yields an empty permitted selection.
        /// </summary>
        public FolderBrowseWindowHandler(IContext context, EdocsClient client, params BrowseObjectDefinition[] args)
        {
            Client = client ?? throw new ArgumentNullException(nameof(client));
            Context = context ?? throw new ArgumentNullException(nameof(context));
            PermittedSelection = new BrowseTypes(args);
        }
        public void AttachParent(IBrowseWindowPresenter parent)
        {
            Parent = parent;
        }

        /// <summary>
        /// Tab descriptors become tab view models. Service items are dispatched on their Type
        /// string, and any Type other than "documents" or "workspaces" is shown as a folder.
        /// Objects of any other class throw.
        /// </summary>
        public IViewerItem FromObject(object obj)
        {
            switch (obj)
            {
                case FolderBrowseTabInfo tab:
                    return new TabItemViewModel(tab);
                case Item item:
                    switch (item.Type)
                    {
                        case "documents":
                            return new DocumentItemViewModel(item);
                        case "workspaces":
                            return new WorkspaceItemViewModel(item);
                        default:
                            return new FolderItemViewModel(item);
                    }    
            }
            throw new Exception("Object type is not supported: Type=" + obj.GetType().Name);
        }

        /// <summary>
        /// This is the inverse of FromObject for the three item view models only. Tab view models
        /// and anything else throw ArgumentException.
        /// </summary>
        public Item GetItemFromBrowseObject(IViewerItem browse_item)
        {
            switch (browse_item)
            {
                case DocumentItemViewModel v:
                    return v.BaseObject;
                case FolderItemViewModel v:
                    return v.BaseObject;
                case WorkspaceItemViewModel v:
                    return v.BaseObject;
            }
            throw new ArgumentException("Browse item not supported");
        }

        /// <summary>
        /// Tabs, folders and workspaces all use the same folder endpoint with their Id and the
        /// paging arguments 0 and 250. The only difference between them is the log text. Task.Run
        /// moves the client call off the calling thread.
        /// </summary>
        public async Task<List<IViewerItem>> GetDataAsync(IViewerItem browse_item)
        {
            ListResponse<Item> response = null;
            //retrieve child nodes
            switch (browse_item)
            {
                case TabItemViewModel folder:
                    Context.LogDebugMessage(LogLevel.Trace, $"Getting contents of folder '{folder.Id}'");
                    response = await System.Threading.Tasks.Task.Run(() => Client.FoldersByIdGetAsync(folder.Id, Client.ConnectionInfo.Library, 0, 250));
                    break;
                case FolderItemViewModel folder:
                    Context.LogDebugMessage(LogLevel.Trace, $"Getting contents of folder '{folder.Id}'");
                    response = await System.Threading.Tasks.Task.Run(() => Client.FoldersByIdGetAsync(folder.Id, Client.ConnectionInfo.Library, 0, 250));
                    break;
                case WorkspaceItemViewModel folder:
                    Context.LogDebugMessage(LogLevel.Trace, $"Getting contents of workspace '{folder.Id}'");
                    response = await System.Threading.Tasks.Task.Run(() => Client.FoldersByIdGetAsync(folder.Id, Client.ConnectionInfo.Library, 0, 250));
                    break;    
            }
            // When documents are not a permitted selection, they are dropped from the listing. For
            // example, 3 folders plus 2 documents give 3 viewer items if only folders are
            // permitted.
            if (response.List!=null && !PermittedSelection.Contains(BrowseTypes.DOCUMENT))
            {
                response.List = response.List.Where(item => item.Type != "documents")
                    .ToList();
            } 
            // A response with no list produces an empty listing rather than null.
            if (response.List == null)
                return new List<IViewerItem>();
                                              
            return response.List.Select(FromObject).ToList();
        }

        /// <summary>
        /// No context menu entries are offered for any item.
        /// </summary>
        public List<ViewerContextMenuViewModel> GetViewerItemContextMenu(IViewerItem browse_item)
        {
            List<ViewerContextMenuViewModel> items = new List<ViewerContextMenuViewModel>();
            return items;
        }

        /// <summary>
        /// The requested folder id is ignored, and the single "recentedits" tab is always returned.
        /// </summary>
        public async Task<List<IViewerItem>> GotoRootFolderAsync(string root_folder_id)
        {
            return new List<IViewerItem>() { 
                new TabItemViewModel(new FolderBrowseTabInfo("recentedits", "Recently Edited"))
            };
        }

        /// <summary>
        /// An aggregate exception is flattened, and its first inner exception is logged and shown,
        /// so the user sees the underlying cause rather than the wrapper.
        /// </summary>
        public void LogException(Exception ex)
        {
            if (ex is AggregateException aex)
            {
                ex = aex.Flatten().InnerException;
            }
            Context.LogException(LogLevel.Error, ex, true);
            MessageBox.Show(ex.Message, "Browse Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void UpdateBackPermitted(bool permitted)
        {
            CanNavigateBack = permitted;
        }

        public void UpdateForwardPermitted(bool permitted)
        {
            CanNavigateForward = permitted;
        }
        
        /// <summary>
        /// These tab ids are later passed by GetDataAsync to the folder endpoint as folder ids.
        /// </summary>
        public async Task<List<IViewerItem>> GetRootsAsync()
        {
            return new List<IViewerItem>() { 
                new TabItemViewModel(new FolderBrowseTabInfo("recentedits", "Recently Edited")),
                new TabItemViewModel(new FolderBrowseTabInfo("public", "Public Folders")),
                new TabItemViewModel(new FolderBrowseTabInfo("checkedout", "Checked Out")),
            };
        }

        /// <summary>
        /// Only search viewer items are handled, and other items return null. A blank term also
        /// returns null, after a warning is logged.
        /// </summary>
        public async Task<List<IViewerItem>> SearchAsync(IViewerItem browse_item)
        {
            switch (browse_item)
            {
                case ViewerItemSearch v:
                    {
                        Search search = v.BaseObject;
                        string term = v.BaseObject.SearchTerm;
                        if (string.IsNullOrEmpty(term))
                        {
                            Context.LogDebugMessage(LogLevel.Warning, "Search term is blank.");
                            return null;
                        }
                        SearchFormData fd = new SearchFormData();
                        fd.Criteria = new Dictionary<string, string>();
                        // A term that parses as a long searches by document number in its parsed
                        // form. For example, "00123" becomes DOCNUM=123.
                        if (long.TryParse(term,out long docnum))
                        {
                            fd.Criteria.Add("DOCNUM", docnum.ToString());
                        }
                        else
                        {
                            //wildcard docname
                            if (!term.Contains('*'))
                                term += "*";
                            fd.Criteria.Add("DOCNAME", term);
                        }
                        // Only a scope that is exactly documents or exactly folders adds an
                        // item-type filter. A mixed scope adds none, so both kinds match.
                        if (search.Scope.SetEquals(new BrowseTypes(BrowseTypes.DOCUMENT)))
                        {
                            fd.Criteria.Add("ITEM_TYPE", "D");
                        }
                        else if (search.Scope.SetEquals(new BrowseTypes(BrowseTypes.FOLDER)))
                        {
                            fd.Criteria.Add("ITEM_TYPE", "F");
                        }

                        // Results are requested sorted by DOCNAME with the paging arguments 0 and
                        // 250, and each one is mapped through FromObject.
                        var results = await Client.SearchesEvaluationPostAsync(Client.ConnectionInfo.Library, fd, 0, 250, sortingOrder: "DOCNAME");
                        return results.List.Select(FromObject).ToList();
                    }
            }
            return null;
        }
        /// <summary>
        /// The context item is ignored, and the scope is always the constructor's permitted
        /// selection.
        /// </summary>
        public async Task<BrowseObjectDefinitions> GetSearchScopeAsync(SearchContext context_item)
        {
            return PermittedSelection;
        }
    }
}
