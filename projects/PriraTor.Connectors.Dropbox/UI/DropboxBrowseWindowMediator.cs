/*
 * Connects a browse window to a Dropbox client. It turns Dropbox metadata into viewer items for
 * browsing, breadcrumb paths and search, and it runs the window's create, rename and delete
 * actions. AttachParent must be called before any create, rename or delete can succeed, because
 * each success calls Parent.NavigateRefresh. Failed client results become exceptions through
 * ThrowIfFailed, which are then caught, logged and shown in a message box, so callers get an empty
 * list, null or false instead of an exception. The shared context menu is cached and rebuilt each
 * time the back or forward permission changes.
 */
using Dropbox.Api.Files;
using PriraTor.Connectors.Sdk.UI.BrowseWindow;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;
using PriraTor.Connectors.Sdk.UI.Shared.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using PriraTor.Connectors.Dropbox.Library;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI.TextInputWindow;
using PriraTor.Connectors.Sdk.UI.TextInputWindow.ViewModels;
using PriraTor.Connectors.Sdk.UI.WaitingWindow;
using PriraTor.Connectors.Sdk.UI.WaitingWindow.ViewModels;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Connectors.Dropbox.UI
{
    public partial class DropboxBrowseWindowMediator : IBrowseWindowBaseMediator, IBrowseWindowSearchMediator
    {
        public string WindowTitle { get; } = "Dropbox Browse Window";
        internal IDropboxClient Client { get; }
        public IBrowseWindowPresenter Parent { get; private set; }
        public BrowseObjectDefinitions PermittedSelection { get; }
        public DropboxBrowseWindowMediator (IDropboxClient client, params BrowseObjectDefinition[] args)
        {
            Client = client;
            // The allowed types decide which items FromObject marks as selectable, and they are
            // also returned unchanged as the search scope.
            PermittedSelection = new BrowseTypes(args);
        }

        public void AttachParent(IBrowseWindowPresenter parent)
        {
            Parent = parent;
        }

        /// <summary>
        /// Item takes you to the specified location.
        /// </summary>
        public async Task<List<IViewerItem>> GotoRootFolderAsync(string root_folder_id)
        {
            // Builds the breadcrumb from the root down to the requested folder by walking up
            // through the parents and inserting each one at the front.
            var result = new List<IViewerItem>();

            try
            {
                var response = await Client.GetFileAsync(root_folder_id).ConfigureAwait(false);
                // If the metadata is not a folder, this cast throws; the catch logs it and the
                // method returns whatever items were already inserted.
                var folder = (FolderMetadata)response.Value;

                // Drops the last path segment to get the parent path. For PathLower "/a/b" the
                // split gives "", "a", "b", which leaves "", "a" and joins to "/a". For "/a" only
                // "" is left, which joins to an empty string. A null folder or path leaves folders
                // null and ends the loop.
                var folders = folder?.PathLower?.Split('/').Reverse().Skip(1).Reverse();
                while (folders != null && folders.Any())
                {
                    // This will always be a folder, never a file
                    var data_folder = new DropboxViewerItemFolder(folder);
                    result.Insert(0, data_folder);
                    response = await Client.GetFileAsync(string.Join("/", folders)).ConfigureAwait(false);
                    folder = (FolderMetadata)response.Value;

                    folders = folder?.PathLower?.Split('/').Reverse().Skip(1).Reverse();
                }
                // For a path "/a/b" the list ends as root, a, b. The root is built from the last
                // metadata fetched, which may be null; in that case the root item takes the name
                // "Root".
                var root = new DropboxViewerItemRoot(folder);
                result.Insert(0, root);

            }
            catch (Exception e)
            {
                LogException(e);
            }
            return result;
        }

        public async Task<List<IViewerItem>> GetDataAsync(IViewerItem browse_item)
        {
            try
            {
                // Root and folder items both list their children by Id. Any other item type leaves
                // the switch and yields null, as any failure does, rather than an empty list.
                switch (browse_item)
                {
                    case DropboxViewerItemRoot dropbox_root_folder:
                        {
                            var folder_result = await Client.GetFolderChildrenAsync(dropbox_root_folder.Id).ConfigureAwait(false);
                            ThrowIfFailed(folder_result);
                            return folder_result.Value.Select(x => FromObject(x)).ToList();
                        }
                    case DropboxViewerItemFolder dropbox_folder:
                        {
                            var folder_result = await Client.GetFolderChildrenAsync(dropbox_folder.Id).ConfigureAwait(false);
                            ThrowIfFailed(folder_result);
                            return folder_result.Value.Select(x => FromObject(x)).ToList();
                        }
                }
            }
            catch (Exception e)
            {
                LogException(e);
            }

            return null;
        }

        /// <summary>
        /// Turns a failed client result into a plain exception that carries its error message, so
        /// the surrounding catch logs and shows it in one place.
        /// </summary>
        private void ThrowIfFailed(ClientResult result)
        {
            if (!result.Success) throw new Exception(result.ErrorMessage);
        }
        private void ThrowIfFailed<T>(ClientResult<T> result)
        {
            if (!result.Success) throw new Exception(result.ErrorMessage);
        }



        public void LogException(Exception ex)
        {
            if (ex is AggregateException ae)
            {
                // Flattening nested aggregates and taking the first inner exception makes the log
                // and the dialog show the underlying error instead of the wrapper's general
                // message.
                ex = ae.Flatten().InnerException;
            }
            Client.LogException(LogLevel.Exception, ex);
            // Every exception caught in this class is also shown to the user in a blocking dialog.
            MessageBox.Show(ex.Message, "", MessageBoxButton.OK, MessageBoxImage.Stop);
        }

        public IViewerItem FromObject(object obj)
        {
            switch (obj)
            {
                // Directories become folder items, selectable only when folders are permitted; any
                // other Metadata becomes a document item under the document permission. Objects
                // that are not Metadata give null.
                case Metadata meta:
                    {
                        if (DropboxClient.IsDirectory(meta))
                        {
                            return new DropboxViewerItemFolder(meta) { CanSelect = PermittedSelection.Contains(BrowseTypes.FOLDER) };
                        }

                        return new DropboxViewerItemDocument(meta) { CanSelect = PermittedSelection.Contains(BrowseTypes.DOCUMENT) };
                    }
            }
            return null;
        }
        private List<ViewerContextMenuViewModel> MakeViewerContextMenu()
        {
            return MakeViewerContextMenu(_backPermitted, _forwardPermitted);
        }
        /// <summary>
        /// Built on first use from the current back and forward flags, and kept until either flag
        /// changes.
        /// </summary>
        private List<ViewerContextMenuViewModel> ViewerContextItems => _viewerContextItems ?? (_viewerContextItems = MakeViewerContextMenu());

        /// <summary>
        /// Context menu common to all items.
        /// </summary>
        public List<ViewerContextMenuViewModel> GetViewerContextMenu(IViewerItem browse_item)
        {
            // Copies the cached list so that adding the folder entry below does not grow the
            // shared cache on every call.
            var result = new List<ViewerContextMenuViewModel>(ViewerContextItems);

            // Folder items are Dynamic and the root item is Folder, so both get "Create new
            // folder".
            if (browse_item.ContainerType == ContainerTypes.Dynamic ||
                browse_item.ContainerType == ContainerTypes.Folder)
            {
                result.Add(new ViewerContextMenuViewModel
                {
                    Name = "Create new folder",
                    ItemCommand = new AsyncDelegateCommand(async () => await CreateFolderAsync(browse_item).ConfigureAwait(false))
                });
            }

            return result;
        }

        /// <summary>
        /// Context menu specific to just this item.
        /// </summary>
        public List<ViewerContextMenuViewModel> GetViewerItemContextMenu(IViewerItem browse_item)
        {
            return new List<ViewerContextMenuViewModel> { };
        }

        bool _backPermitted;
        public void UpdateBackPermitted(bool permitted)
        {
            _backPermitted = permitted;
            // Rebuilt right away so the next context menu reflects the new back permission.
            _viewerContextItems = MakeViewerContextMenu();
        }

        bool _forwardPermitted;
        public void UpdateForwardPermitted(bool permitted)
        {
            _forwardPermitted = permitted;
            // Rebuilt right away so the next context menu reflects the new forward permission.
            _viewerContextItems = MakeViewerContextMenu();
        }

        List<ViewerContextMenuViewModel> _viewerContextItems;

        /// <summary>
        /// Asks for a name, creates the folder under parent_item.Id and refreshes the window.
        /// Cancelling the dialog or any failure returns false. The name is passed to the client
        /// exactly as typed.
        /// </summary>
        async Task<bool> CreateFolderAsync(IViewerItem parent_item)
        {
            try
            {
                var dialog = new TextInputWindow();
                dialog.DataContext = new TextInputWindowViewModel(dialog, "New folder name", "Enter a folder name");

                if (dialog.ShowDialog() == true)
                {
                    var name = ((TextInputWindowViewModel)dialog.DataContext).InputTerm;
                    var result = await Client.CreateFolderAsync(name, parent_item.Id).ConfigureAwait(false);
                    ThrowIfFailed(result);
                    Parent.NavigateRefresh();
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
            }

            return false;
        }

        public async Task<bool> DeleteObjectAsync(IViewerItem item)
        {
            try
            {
                var name = item.Name;

                // Only Yes goes ahead; No, Cancel and closing the box all return false without
                // deleting anything.
                if (MessageBox.Show($"Are you sure you want to delete {name}?", "Deletion confirmation",
                        MessageBoxButton.YesNoCancel, MessageBoxImage.Warning) == MessageBoxResult.Yes)
                {
                    var result = await Client.DeleteObjectAsync(item.Id).ConfigureAwait(false);
                    ThrowIfFailed(result);
                    Parent.NavigateRefresh();
                    return true;
                }

            }
            catch (Exception ex)
            {
                LogException(ex);
            }

            return false;
        }

        public async Task<bool> RenameObjectAsync(IViewerItem item)
        {
            try
            {
                var old_name = item.Name;
                var dialog = new TextInputWindow();
                // The dialog is prefilled with the current name so the user can edit it; the name
                // is sent even if it is unchanged.
                dialog.DataContext = new TextInputWindowViewModel(dialog, "New name", "Enter a new name") { InputTerm = old_name };

                if (dialog.ShowDialog() == true)
                {
                    var new_name = ((TextInputWindowViewModel)dialog.DataContext).InputTerm;
                    var result = await Client.RenameObjectAsync(new_name, item.Id).ConfigureAwait(false);
                    ThrowIfFailed(result);
                    Parent.NavigateRefresh();
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
            }

            return false;
        }

        public async Task<List<IViewerItem>> SearchAsync(IViewerItem browse_item)
        {
            try
            {
                switch (browse_item)
                {
                    case ViewerItemSearch dropbox_search:
                        {
                            var search = dropbox_search.BaseObject;
                            // The folder search context, if there is one, narrows the search to
                            // that folder; without one, context_id is null and is passed on as
                            // null.
                            search.SearchContexts.TryGetValue(BrowseTypes.FOLDER, out var folder_context);
                            var context_id = folder_context?.ContextId;
                            
                            // Scopes are tried from widest to narrowest: both folders and
                            // documents use the general search, then folders alone, then documents
                            // alone. A scope with neither reaches break and returns null.
                            if (search.Scope
                                .IsSupersetOf(new BrowseObjectDefinitions(BrowseTypes.FOLDER, BrowseTypes.DOCUMENT)))
                            {
                                var search_result = await Client.SearchAsync(search.SearchTerm, context_id).ConfigureAwait(false);
                                ThrowIfFailed(search_result);
                                return search_result.Value.Select(x => FromObject(x)).ToList();
                            }
                            if (search.Scope.Contains(BrowseTypes.FOLDER))
                            {
                                var search_result = await Client.SearchFoldersAsync(search.SearchTerm, context_id).ConfigureAwait(false);
                                ThrowIfFailed(search_result);
                                return search_result.Value.Select(x => FromObject(x)).ToList();
                            }

                            if (search.Scope.Contains(BrowseTypes.DOCUMENT))
                            {
                                var search_result = await Client.SearchDocumentsAsync(search.SearchTerm, context_id).ConfigureAwait(false);
                                ThrowIfFailed(search_result);
                                return search_result.Value.Select(x => FromObject(x)).ToList();
                            }
                            break;
                        }
                }
            }
            catch (Exception e)
            {
                LogException(e);
            }

            return null;
        }

        /// <summary>
        /// The scope is always the permitted selection, whatever context is passed in. There is no
        /// await inside, so the method completes synchronously.
        /// </summary>
        public async Task<BrowseObjectDefinitions> GetSearchScopeAsync(SearchContext context_item)
        {
            return PermittedSelection;
        }
    }
}
