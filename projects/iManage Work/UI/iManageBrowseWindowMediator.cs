/*
 * Feeds a browse window with items from a REST client: it builds the starting path for a folder
 * id, lists the children of each kind of viewer item, runs scoped searches, and offers create,
 * rename and delete actions. Results from Client pass through FromObject, which wraps each model
 * type in a viewer item and sets CanSelect from PermittedSelection, fixed at construction.
 * AttachParent must be called before create, rename or delete can succeed, since each ends with
 * Parent.NavigateRefresh. The back and forward flags feed a cached context menu that is rebuilt
 * whenever either flag changes. Errors are logged and shown in a message box.
 */
using PriraTor.Connectors.iManageWork.Library;
using PriraTor.Connectors.iManageWork.Library.QueryParams;
using PriraTor.Connectors.Sdk.UI.BrowseWindow;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;
using PriraTor.Connectors.Sdk.UI.Shared.Common;
using PriraTor.Connectors.Sdk.UI.TextInputWindow;
using PriraTor.Connectors.Sdk.UI.TextInputWindow.ViewModels;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace PriraTor.Connectors.iManageWork.UI
{
    public partial class iManageBrowseWindowMediator : IBrowseWindowBaseMediator, IBrowseWindowSearchMediator, IBrowseWindowMultiRootMediator
    {
        /// <summary>
        /// Hold the last values passed to UpdateBackPermitted and UpdateForwardPermitted. They
        /// start false and are read only when the context menu is built.
        /// </summary>
        private bool _backPermitted;
        private bool _forwardPermitted;
        /// <summary>
        /// Cached menu built from the two flags. It stays null until first read through
        /// ViewerContextItems and is replaced on each flag update.
        /// </summary>
        private List<ViewerContextMenuViewModel> _viewerContextItems;

        internal IRestClient Client { get; }

        public IBrowseWindowPresenter Parent { get; private set; }

        public string WindowTitle { get; } = "iManage Work Browse Window";

        /// <summary>
        /// Kinds of object the user may pick. FromObject uses it for CanSelect, and GetDataAsync
        /// uses it to decide whether folder listings include documents.
        /// </summary>
        public BrowseObjectDefinitions PermittedSelection { get; }

        public iManageBrowseWindowMediator(IRestClient client, params BrowseObjectDefinition[] args)
        {
            Client = client;
            PermittedSelection = new BrowseTypes(args);
        }

        public void AttachParent(IBrowseWindowPresenter parent)
        {
            Parent = parent;
        }

        /// <summary>
        /// Builds the items leading to root_folder_id, outermost first. A null id gives a single
        /// recent-matters root. A workspace id gives three items: the clients root, the custom
        /// attribute named by the workspace's Custom1, then the workspace. Any other id is resolved
        /// through its folder path. On failure the error is shown and the items gathered so far are
        /// returned.
        /// </summary>
        public async Task<List<IViewerItem>> GotoRootFolderAsync(string root_folder_id)
        {
            var viewer_items = new List<IViewerItem>();

            try
            {
                if (root_folder_id != null)
                {
                    if (await Client.IsWorkspaceAsync(root_folder_id).ConfigureAwait(false))
                    {
                        var workspace_result = await Client.GetWorkspaceAsync(root_folder_id).ConfigureAwait(false);

                        var result = await Client.GetCustomAttributeAsync(1, workspace_result.Data.Custom1).ConfigureAwait(false);

                        viewer_items.Add(new iManageViewerItemRoot(BrowseTypes.ROOT_CLIENTS));
                        viewer_items.Add(FromObject(result.Data));
                        viewer_items.Add(FromObject(workspace_result.Data));
                    }
                    else
                    {
                        // Each path entry is fetched again on its own so FromObject receives full
                        // models. Entries whose WsType is neither Folder nor Workspace add
                        // nothing.
                        var result = await Client.GetFolderPathAsync(root_folder_id).ConfigureAwait(false);

                        // The clients root and the attribute are added only before the first
                        // workspace met. For path entries Workspace A, Folder B, Workspace C the
                        // list becomes clients root, A's attribute, A, B, C.
                        var top_level = true;

                        foreach (var path_item in result.Data)
                        {
                            switch (path_item.WsType)
                            {
                                case WsType.Folder:
                                    var folder_result2 = await Client.GetFolderAsync(path_item.Id).ConfigureAwait(false);
                                    viewer_items.Add(FromObject(folder_result2.Data));
                                    break;

                                case WsType.Workspace:
                                    var workspace_result2 = await Client.GetWorkspaceAsync(path_item.Id).ConfigureAwait(false);
                                    var result2 = await Client.GetCustomAttributeAsync(1, workspace_result2.Data.Custom1).ConfigureAwait(false);

                                    if (top_level)
                                    {
                                        viewer_items.Add(new iManageViewerItemRoot(BrowseTypes.ROOT_CLIENTS));
                                        viewer_items.Add(FromObject(result2.Data));
                                        top_level = false;
                                    }

                                    viewer_items.Add(FromObject(workspace_result2.Data));
                                    break;
                            }
                        }
                    }
                }
                else
                {
                    var recent_workspaces_item = new iManageViewerItemRoot(BrowseTypes.ROOT_RECENT_MATTERS);
                    viewer_items.Insert(0, recent_workspaces_item);
                }
            }
            catch (Exception e)
            {
                LogException(e);
            }

            return viewer_items;
        }

        /// <summary>
        /// Returns the children of browse_item, chosen by its runtime type and, for roots, by its
        /// Tag. A root with an unmatched Tag or an item of another type leaves values null and so
        /// yields an empty list. A failure also yields an empty list, after it is logged and shown.
        /// </summary>
        public async Task<List<IViewerItem>> GetDataAsync(IViewerItem browse_item)
        {
            List<IViewerItem> values = null;

            try
            {
                switch (browse_item)
                {
                    case iManageViewerItemRoot root_item:
                        if (root_item.Tag == BrowseTypes.ROOT_RECENT_MATTERS)
                        {
                            var result = await Client.GetRecentMattersAsync().ConfigureAwait(false);
                            values = result.Data.Select(x => FromObject(x)).ToList();
                        }
                        else if (root_item.Tag == BrowseTypes.ROOT_RECENT_CLIENTS)
                        {
                            var result = await Client.GetRecentClientsAsync().ConfigureAwait(false);
                            values = result.Data.Select(x => FromObject(x)).ToList();
                        }
                        else if (root_item.Tag == BrowseTypes.ROOT_MATTERS)
                        {
                            // Only the matters root passes results through Distinct with
                            // ModelComparer, so entries that comparer treats as equal appear once.
                            // The clients root lists every result returned.
                            var result = await Client.SearchCustomAttributesAsync(2, new CustomsQueryParams(), "").ConfigureAwait(false);
                            values = result.Data.Distinct(new ModelComparer()).Select(x => FromObject(x)).ToList();
                        }
                        else if (root_item.Tag == BrowseTypes.ROOT_CLIENTS)
                        {
                            var result = await Client.SearchCustomAttributesAsync(1, new CustomsQueryParams(), "").ConfigureAwait(false);
                            values = result.Data.Select(x => FromObject(x)).ToList();
                        }
                        else if (root_item.Tag == BrowseTypes.ROOT_FAVOURITES)
                        {
                            var result = await Client.GetFavouritesAsync().ConfigureAwait(false);
                            values = result.Data.Select(x => FromObject(x)).ToList();
                        }

                        break;

                    case iManageViewerItemCustom custom_item:

                        // Workspaces are filtered by Custom1 for a CLIENT item or by Custom2 for a
                        // MATTER item. With any other Tag, the search runs with no filter set.
                        var queryparams = new WorkspacesQueryParams();
                        if (custom_item.Tag == BrowseTypes.CLIENT)
                            queryparams.Custom1 = custom_item.Id;
                        else if (custom_item.Tag == BrowseTypes.MATTER)
                            queryparams.Custom2 = custom_item.Id;

                        var search_result = await Client.SearchWorkspacesAsync(queryparams).ConfigureAwait(false);
                        values = search_result.Data.Select(x => FromObject(x)).ToList();
                        break;

                    case iManageViewerItemWorkspace workspace_item:
                        var folder_result = await Client.GetWorkspaceSubfoldersAsync(workspace_item.Id).ConfigureAwait(false);
                        values = folder_result.Data.Select(x => FromObject(x)).ToList();
                        break;

                    case iManageViewerItemFolder folder_item:
                        // Folders are always requested. Documents are excluded unless
                        // PermittedSelection contains DOCUMENT, so a picker that disallows
                        // documents never lists them.
                        var foldercontent_params = new FolderChildrenQueryParams
                        {
                            IncludeFolders = true,
                            ExcludeDocs = !(PermittedSelection.Contains(BrowseTypes.DOCUMENT))
                        };

                        var folderresult = await Client.GetFolderChildrenAsync(folder_item.Id, foldercontent_params).ConfigureAwait(false);
                        values = folderresult.Data.Select(x => FromObject(x)).ToList();
                        break;
                }
            }
            catch (ApiException e)
            {
                LogException(e);
            }
            catch (Exception e)
            {
                LogException(e);
            }

            return values ?? new List<IViewerItem>();
        }

        /// <summary>
        /// Unwraps an AggregateException to the first inner exception of its flattened form, so
        /// nested aggregates report the underlying error. It then logs that error at Error level
        /// through Client and shows its message in a modal box, which blocks the caller until
        /// dismissed.
        /// </summary>
        public void LogException(Exception ex)
        {
            if (ex is AggregateException ae)
            {
                ex = ae.Flatten().InnerException;
            }
            Client.LogException(Sdk.Core.LogLevel.Error, ex, false);
            MessageBox.Show(ex.Message, "", MessageBoxButton.OK, MessageBoxImage.Hand);
        }

        /// <summary>
        /// Maps a library model to its viewer item, and a shortcut maps to the same view type as
        /// its target kind. CanSelect is true only when PermittedSelection contains that kind.
        /// Custom attributes use the CUSTOM kind whether they are listed as clients or matters. Any
        /// other object, including null, matches no case and returns null.
        /// </summary>
        public IViewerItem FromObject(object obj)
        {
            switch (obj)
            {
                case Library.Models.Custom custom: return new iManageViewerItemCustom(custom) { CanSelect = PermittedSelection.Contains(BrowseTypes.CUSTOM) };
                case Library.Models.Workspace workspace: return new iManageViewerItemWorkspace(workspace) { CanSelect = PermittedSelection.Contains(BrowseTypes.WORKSPACE) };
                case Library.Models.WorkspaceShortcut workspace: return new iManageViewerItemWorkspace(workspace) { CanSelect = PermittedSelection.Contains(BrowseTypes.WORKSPACE) };
                case Library.Models.Folder folder: return new iManageViewerItemFolder(folder) { CanSelect = PermittedSelection.Contains(BrowseTypes.FOLDER) };
                case Library.Models.FolderShortcut folder: return new iManageViewerItemFolder(folder) { CanSelect = PermittedSelection.Contains(BrowseTypes.FOLDER) };               
                case Library.Models.Document document: return new iManageViewerItemDocument(document) { CanSelect = PermittedSelection.Contains(BrowseTypes.DOCUMENT) };
                case Library.Models.DocumentShortcut document: return new iManageViewerItemDocument(document) { CanSelect = PermittedSelection.Contains(BrowseTypes.DOCUMENT) };
            }

            return null;
        }

        private List<ViewerContextMenuViewModel> MakeViewerContextMenu()
        {
            return MakeViewerContextMenu(_backPermitted, _forwardPermitted);
        }

        /// <summary>
        /// Builds the menu lazily on first read. The two update methods rebuild it at once, so
        /// later reads reflect the latest flags.
        /// </summary>
        private List<ViewerContextMenuViewModel> ViewerContextItems
        {
            get
            {
                if (_viewerContextItems == null)
                {
                    _viewerContextItems = MakeViewerContextMenu();
                }

                return _viewerContextItems;
            }
        }

        /// <summary>
        /// Copies the cached menu before adding to it, so the per-item entry never builds up in the
        /// cache. An item whose ContainerType is Folder gains a create-folder entry.
        /// CreateFolderAsync still declines parents whose Tag is neither WORKSPACE nor FOLDER.
        /// </summary>
        public List<ViewerContextMenuViewModel> GetViewerContextMenu(IViewerItem browse_item)
        {
            var items = new List<ViewerContextMenuViewModel>(ViewerContextItems);

            if (browse_item.ContainerType == ContainerTypes.Folder)
            {
                items.Add(new ViewerContextMenuViewModel
                {
                    Name = "Create new folder",
                    ItemCommand = new PriraTor.UI.Wpf.Framework.AsyncDelegateCommand(async () => { await CreateFolderAsync(browse_item).ConfigureAwait(false); }, null)
                });
            }

            return items;
        }

        /// <summary>
        /// Returns a fresh empty list, so individual items get no context menu entries.
        /// </summary>
        public List<ViewerContextMenuViewModel> GetViewerItemContextMenu(IViewerItem browse_item)
        {
            return new List<ViewerContextMenuViewModel>();
        }

        /// <summary>
        /// Stores the flag and rebuilds the menu at once, so the next GetViewerContextMenu call
        /// copies the updated entries.
        /// </summary>
        public void UpdateBackPermitted(bool permitted)
        {
            _backPermitted = permitted;
            _viewerContextItems = MakeViewerContextMenu();
        }

        public void UpdateForwardPermitted(bool permitted)
        {
            _forwardPermitted = permitted;
            _viewerContextItems = MakeViewerContextMenu();
        }

        /// <summary>
        /// Accepts only workspace and folder parents; any other parent returns false without
        /// showing a dialog. The name comes from a modal text input, and cancelling returns false.
        /// A confirmed name is sent as an UploadFolder, then the parent view is refreshed and true
        /// is returned.
        /// </summary>
        private async Task<bool> CreateFolderAsync(IViewerItem parent_item)
        {
            try
            {
                var permitted_types = new BrowseTypes(BrowseTypes.WORKSPACE, BrowseTypes.FOLDER);

                if (!permitted_types.Contains(parent_item.Tag)) return false;

                var textwindow = new TextInputWindow();
                textwindow.DataContext = new TextInputWindowViewModel(textwindow, "New folder name", "Enter a folder name");

                if (textwindow.ShowDialog() == true)
                {
                    var foldername = (textwindow.DataContext as TextInputWindowViewModel).InputTerm;

                    // BaseObject is cast to the model type that matches the view type. If the cast
                    // fails, it throws, and the catch below logs and shows the error and returns
                    // false.
                    switch (parent_item)
                    {
                        case iManageViewerItemWorkspace workspace_item:
                            await Client.CreateFolderAsync((Library.Models.Workspace)workspace_item.BaseObject, new Library.Models.UploadFolder { Name = foldername }).ConfigureAwait(false);
                            break;

                        case iManageViewerItemFolder folder_item:
                            await Client.CreateFolderAsync((Library.Models.Folder)folder_item.BaseObject, new Library.Models.UploadFolder { Name = foldername }).ConfigureAwait(false);
                            break;
                    }

                    Parent.NavigateRefresh();
                    return true;
                }
            }
            catch (ApiException ae)
            {
                LogException(ae);
            }
            catch (Exception e)
            {
                LogException(e);
            }

            return false;
        }

        /// <summary>
        /// Deletes a folder or document after a Yes/No/Cancel prompt. Only Yes goes ahead; No,
        /// Cancel or closing the box returns false. Other Tags return false with no prompt. After
        /// the delete call completes, the parent view refreshes and true is returned. An error is
        /// logged and shown, and false is returned.
        /// </summary>
        public async Task<bool> DeleteObjectAsync(IViewerItem item)
        {
            try
            {
                var permitted_types = new BrowseTypes(BrowseTypes.FOLDER, BrowseTypes.DOCUMENT);

                if (!permitted_types.Contains(item.Tag)) return false;

                var msg_result = MessageBox.Show($@"Are you sure you want to delete {item.Name}?", "Deletion confirmation", MessageBoxButton.YesNoCancel, MessageBoxImage.Warning);

                if (msg_result == MessageBoxResult.Yes)
                {
                    if (item.Tag == BrowseTypes.FOLDER)
                    {
                        await Client.DeleteFolderAsync(item.Id);
                    }
                    else if (item.Tag == BrowseTypes.DOCUMENT)
                    {
                        await Client.DeleteDocumentAsync(item.Id);
                    }

                    Parent.NavigateRefresh();
                    return true;
                }
            }
            catch (ApiException ae)
            {
                LogException(ae);
            }
            catch (Exception e)
            {
                LogException(e);
            }

            return false;
        }

        /// <summary>
        /// Works like DeleteObjectAsync, but asks for the new name in a text dialog prefilled with
        /// the current name. It then sends the confirmed text to the rename call for the item's
        /// Tag.
        /// </summary>
        public async Task<bool> RenameObjectAsync(IViewerItem item)
        {
            try
            {
                var permitted_types = new BrowseTypes(BrowseTypes.FOLDER, BrowseTypes.DOCUMENT);

                if (!permitted_types.Contains(item.Tag)) return false;

                var textwindow = new TextInputWindow();
                textwindow.DataContext = new TextInputWindowViewModel(textwindow, "New name", "Enter a new name") { InputTerm = item.Name };

                if (textwindow.ShowDialog() == true)
                {
                    var itemname = (textwindow.DataContext as TextInputWindowViewModel).InputTerm;

                    if (item.Tag == BrowseTypes.FOLDER)
                    {
                        await Client.RenameFolderAsync(item.Id, itemname);
                    }
                    else if (item.Tag == BrowseTypes.DOCUMENT)
                    {
                        await Client.RenameDocumentAsync(item.Id, itemname);
                    }

                    Parent.NavigateRefresh();
                    return true;
                }
            }
            catch (ApiException ae)
            {
                LogException(ae);
            }
            catch (Exception e)
            {
                LogException(e);
            }

            return false;
        }

        /// <summary>
        /// Returns a fixed list of five roots in display order, built locally without calling
        /// Client.
        /// </summary>
        public async Task<List<IViewerItem>> GetRootsAsync()
        {
            return new List<IViewerItem>
            {
                new iManageViewerItemRoot(BrowseTypes.ROOT_RECENT_CLIENTS),
                new iManageViewerItemRoot(BrowseTypes.ROOT_RECENT_MATTERS),
                new iManageViewerItemRoot(BrowseTypes.ROOT_CLIENTS),
                new iManageViewerItemRoot(BrowseTypes.ROOT_MATTERS),
                new iManageViewerItemRoot(BrowseTypes.ROOT_FAVOURITES)
            };
        }

        /// <summary>
        /// Runs a search for a ViewerItemSearch. It picks one query by the first kind found in
        /// Scope, checked in the order CLIENT, MATTER, WORKSPACE, FOLDER, DOCUMENT. So a scope
        /// holding both WORKSPACE and FOLDER searches only workspaces. Any other item type, a scope
        /// with none of these kinds, or a failure gives an empty list.
        /// </summary>
        public async Task<List<IViewerItem>> SearchAsync(IViewerItem browse_item)
        {
            List<IViewerItem> values = null;

            try
            {
                switch (browse_item)
                {
                    case ViewerItemSearch search_item:
                        var search_data = search_item.BaseObject;

                        // TryGetValue leaves the out variable at its default when a key is
                        // missing. The null-conditional reads below then turn that into a null id.
                        search_data.SearchContexts.TryGetValue(BrowseTypes.CLIENT, out SearchContext client_context);
                        search_data.SearchContexts.TryGetValue(BrowseTypes.MATTER, out SearchContext matter_context);
                        search_data.SearchContexts.TryGetValue(BrowseTypes.WORKSPACE, out SearchContext workspace_context);
                        search_data.SearchContexts.TryGetValue(BrowseTypes.FOLDER, out SearchContext folder_context);

                        var client_contextid = client_context?.ContextId;
                        var matter_contextid = matter_context?.ContextId;
                        var workspace_contextid = workspace_context?.ContextId;
                        var folder_contextid = folder_context?.ContextId;

                        if (search_data.Scope.Contains(BrowseTypes.CLIENT))
                        {
                            var customparms = new CustomsQueryParams
                            {
                                Query = search_data.SearchTerm
                            };

                            // The client search passes an empty string as its last argument. The
                            // matter search below passes the client context id there, which is
                            // null when no client context exists.
                            var result = await Client.SearchCustomAttributesAsync(1, customparms, "").ConfigureAwait(false);
                            values = result.Data.Select(x => FromObject(x)).ToList();
                        }
                        else if (search_data.Scope.Contains(BrowseTypes.MATTER))
                        {
                            var customparms = new CustomsQueryParams
                            {
                                Query = search_data.SearchTerm
                            };

                            var result = await Client.SearchCustomAttributesAsync(2, customparms, client_contextid).ConfigureAwait(false);
                            values = result.Data.Select(x => FromObject(x)).ToList();
                        }
                        else if (search_data.Scope.Contains(BrowseTypes.WORKSPACE))
                        {
                            // An asterisk is appended to the term, so a term of abc is sent as
                            // abc*. Client and matter context ids go in as null when those
                            // contexts are absent.
                            var wsparms = new WorkspacesQueryParams
                            {
                                Name = search_data.SearchTerm + "*",
                                Custom1 = client_contextid,
                                Custom2 = matter_contextid
                            };

                            var result = await Client.SearchWorkspacesAsync(wsparms).ConfigureAwait(false);
                            values = result.Data.Select(x => FromObject(x)).ToList();
                        }
                        else if (search_data.Scope.Contains(BrowseTypes.FOLDER))
                        {
                            var folderparams = new FoldersQueryParams
                            {
                                Name = search_data.SearchTerm + "*",
                                Custom1 = client_contextid,
                                Custom2 = matter_contextid,
                            };

                            // The workspace context id goes in as a separate argument, not inside
                            // the parameters.
                            var result = await Client.SearchFoldersAsync(folderparams, workspace_contextid).ConfigureAwait(false);
                            values = result.Data.Select(x => FromObject(x)).ToList();
                        }
                        else if (search_data.Scope.Contains(BrowseTypes.DOCUMENT))
                        {
                            // ContainerId takes the folder context id when there is one, else the
                            // workspace context id. Scope takes the workspace context id.
                            var docparams = new DocumentsQueryParams
                            {
                                Name = search_data.SearchTerm + "*",
                                Custom1 = client_contextid,
                                Custom2 = matter_contextid,
                                ContainerId = folder_contextid ?? workspace_contextid,
                                Scope = workspace_contextid
                            };

                            var result = await Client.SearchDocumentsAsync(docparams).ConfigureAwait(false);
                            values = result.Data.Select(x => FromObject(x)).ToList();
                        }

                        break;
                }
            }
            catch (ApiException e)
            {
                LogException(e);
            }
            catch (Exception e)
            {
                LogException(e);
            }

            return values ?? new List<IViewerItem>();
        }

        /// <summary>
        /// Maps the context the user is in to the kind a search there should return. A context with
        /// a non-empty ContextId moves one level down; for example, CLIENT becomes WORKSPACE and
        /// FOLDER becomes DOCUMENT. ROOT_RECENT_MATTERS maps to WORKSPACE, while ROOT_MATTERS maps
        /// to MATTER. Without a ContextId, or for an unlisted context, the context's own kind is
        /// returned.
        /// </summary>
        public async Task<BrowseObjectDefinitions> GetSearchScopeAsync(SearchContext context_item)
        {
            BrowseObjectDefinition write_type = context_item.Context;

            if (!string.IsNullOrEmpty(context_item.ContextId))
            {
                if (context_item.Context == BrowseTypes.ROOT_RECENT_CLIENTS) write_type = BrowseTypes.CLIENT;
                else if (context_item.Context == BrowseTypes.ROOT_RECENT_MATTERS) write_type = BrowseTypes.WORKSPACE;
                else if (context_item.Context == BrowseTypes.ROOT_CLIENTS) write_type = BrowseTypes.CLIENT;
                else if (context_item.Context == BrowseTypes.ROOT_MATTERS) write_type = BrowseTypes.MATTER;
                else if (context_item.Context == BrowseTypes.CLIENT) write_type = BrowseTypes.WORKSPACE;
                else if (context_item.Context == BrowseTypes.MATTER) write_type = BrowseTypes.WORKSPACE;
                else if (context_item.Context == BrowseTypes.WORKSPACE) write_type = BrowseTypes.FOLDER;
                else if (context_item.Context == BrowseTypes.FOLDER) write_type = BrowseTypes.DOCUMENT;
            }

            return new BrowseTypes(write_type);
        }
    }
}
