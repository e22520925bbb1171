/*
 * Connects the SDK browse window to a Google Drive client: it builds the path to a start folder,
 * lists a root's or folder's children, runs searches and backs the context-menu actions that
 * create, rename and delete. Drive files become viewer items through FromObject, which marks each
 * one selectable according to PermittedSelection. Client calls return result objects that
 * ThrowIfFailed turns into exceptions, so each async method catches them, reports them through
 * LogException and returns its fallback value. Actions that change Drive refresh through the
 * parent presenter, so AttachParent must run before them.
 */
using PriraTor.Connectors.Sdk.UI.BrowseWindow;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;
using PriraTor.Connectors.Sdk.UI.Shared.Common;
using PriraTor.UI.Wpf.Framework;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using TextInputWindow = PriraTor.Connectors.Sdk.UI.TextInputWindow;

namespace PriraTor.Connectors.Google.Drive.UI
{
    public partial class GoogleDriveBrowseWindowMediator : IBrowseWindowBaseMediator, IBrowseWindowSearchMediator
    {

        /* This class is the interface between the GUI and the functional components of the connector.

         */
        #region Public Properties

        /* Title of the window
         */
        public string WindowTitle { get; } = "Google Drive Browse Window";

        /* Describes what the connector expects the user to be selecting
         */
        public BrowseObjectDefinitions PermittedSelection { get; }

        /* This is here so we can call back to the parent
        */
        public IBrowseWindowPresenter Parent { get; private set; }

        /* This Client has the properties required to connect to the server
        */
        internal Library.IDriveClient Client { get; }

        #endregion Public Properties

        /* The default id, used when no root folder id is given.
         */
        internal static string DEFAULT_ID = "root";

        /* Constructor for GoogleDriveBrowseWindowMediator
         */

        public GoogleDriveBrowseWindowMediator(Library.IDriveClient client, params BrowseObjectDefinition[] args)
        {
            Client = client;
            // With no args, BrowseTypes fills in root, folder and document, so by default every
            // kind is selectable.
            PermittedSelection = new BrowseTypes(args);
        }


        #region Public Methods

        /* Attaches the parent object
         */

        public void AttachParent(IBrowseWindowPresenter parent)
        {
            // Parent is what create, rename and delete refresh after they succeed; until this runs
            // it is null.
            Parent = parent;
        }


        public async Task<List<IViewerItem>> GotoRootFolderAsync(string root_folder_id)
        {
            // Returned even when a call fails, so after an error the caller may get only the
            // levels gathered so far or an empty list.
            List<IViewerItem> viewer_items = new List<IViewerItem>();

            try
            {
                // A null id falls back to DEFAULT_ID, "root".
                root_folder_id = root_folder_id ?? DEFAULT_ID;

                var get_result = await Client.GetFileAsync(root_folder_id).ConfigureAwait(false);
                ThrowIfFailed(get_result);

                // Walks up through each file's first parent until it reaches one without parents;
                // inserting at index 0 keeps the list ordered from the top down. Example: start C,
                // whose parent is B, whose parent is A with no parents, gives [Root(A), Folder(B),
                // Folder(C)].
                while (get_result.Value?.Parents?.Any() == true)
                {
                    GoogleDriveViewerItemFolder new_item = new GoogleDriveViewerItemFolder(get_result.Value);
                    viewer_items.Insert(0, new_item);
                    string parent_id = get_result.Value.Parents.First();
                    get_result = await Client.GetFileAsync(parent_id).ConfigureAwait(false);
                    ThrowIfFailed(get_result);
                }

                //this is because it could be shared drive or we might be at the root with no files.
                GoogleDriveViewerItemRoot new_item_1 = new GoogleDriveViewerItemRoot(get_result.Value);
                // The topmost item is always wrapped as a root, even when the start id itself has
                // no parents, in which case the list holds just that root.
                viewer_items.Insert(0, new_item_1);

            }
            catch (Exception ex)
            {
                LogException(ex);
            }

            return viewer_items;
        }


        /* Returns the children of the selected root or folder, depending on what the mediator permits to be selected.
        */
        public async Task<List<IViewerItem>> GetDataAsync(IViewerItem browse_item)
        {
            // Stays null when the item is neither a root nor a folder, when folders and documents
            // are both outside PermittedSelection, or when a call fails.
            List<IViewerItem> values = null;
            try
            {
                switch (browse_item)
                {
                    case GoogleDriveViewerItemRoot node:

                        // Children are fetched only if folders or documents are permitted; with
                        // only roots permitted, nothing is listed.
                        if (PermittedSelection.Overlaps(new BrowseTypes(BrowseTypes.FOLDER, BrowseTypes.DOCUMENT)))
                        {
                            var result = await Client.GetFolderChildrenAsync(node.Id).ConfigureAwait(false);
                            ThrowIfFailed(result);
                            // FromObject sets CanSelect per child, so items of kinds outside
                            // PermittedSelection still appear but cannot be chosen.
                            values = result.Value.Select(x => FromObject(x)).ToList();
                        }
                        break;

                    case GoogleDriveViewerItemFolder node:

                        if (PermittedSelection.Overlaps(new BrowseTypes(BrowseTypes.FOLDER, BrowseTypes.DOCUMENT)))
                        {
                            var result = await Client.GetFolderChildrenAsync(node.Id).ConfigureAwait(false);
                            ThrowIfFailed(result);
                            values = result.Value.Select(x => FromObject(x)).ToList();
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
            return values;
        }








        /// <summary>
        /// Turns a failed client result into an exception carrying its error message, so the
        /// caller's catch block logs and displays it.
        /// </summary>
        private void ThrowIfFailed(Library.ClientResult result)
        {
            if (!result.Success)
            {
                throw new Exception(result.ErrorMessage);
            }
        }

        private void ThrowIfFailed<T>(Library.ClientResult<T> result)
        {
            if (!result.Success)
            {
                throw new Exception(result.ErrorMessage);
            }
        }

        #endregion Public Methods

        #region Private Methods

        /* We should log exceptions and if possible pass their messages back to the UI
         */
        public void LogException(Exception ex)
        {
            // An AggregateException is flattened so that the message shown is the first underlying
            // exception's rather than the wrapper's.
            if (ex is AggregateException aex)
            {
                ex = aex.Flatten().InnerException;
            }

            Client.LogException(Sdk.Core.LogLevel.Error, ex);

            // Every caught error is logged at Error level and also shown to the user in a blocking
            // message box.
            MessageBox.Show(ex.Message, "", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        public IViewerItem FromObject(object obj)
        {
            switch (obj)
            {
                case global::Google.Apis.Drive.v3.Data.File file:
                    // Library.DriveClient.IsDirectory decides folder versus document; each item's
                    // CanSelect is true only if its kind is in PermittedSelection.
                    if (Library.DriveClient.IsDirectory(file))
                    {
                        return new GoogleDriveViewerItemFolder(file) { CanSelect = PermittedSelection.Contains(BrowseTypes.FOLDER) };
                    }
                    else
                    {
                        return new GoogleDriveViewerItemDocument(file) { CanSelect = PermittedSelection.Contains(BrowseTypes.DOCUMENT) };
                    }

            }
            // Anything other than a Drive file maps to null, which callers place in their lists
            // unchanged.
            return null;
        }

        #endregion Private Methods


        #region ViewerContextMenu


        //The context menu is the menu that appears when you right click over an item.  They can be at the global/top level
        //or at the specific item level.  


        // The context menu items are built once, when first requested, and rebuilt when the back/forward state changes.

        private List<ViewerContextMenuViewModel> _viewerContextItems;

        /// <summary>
        /// Back and forward availability, passed to the two-argument MakeViewerContextMenu; both
        /// start false.
        /// </summary>
        private bool _backPermitted;
        private bool _forwardPermitted;

        private List<ViewerContextMenuViewModel> MakeViewerContextMenu()
        {
            return MakeViewerContextMenu(_backPermitted, _forwardPermitted);
        }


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

        public List<ViewerContextMenuViewModel> GetViewerContextMenu(IViewerItem browse_item)
        {
            // Copies the cached list so the per-item "Create new folder" entry added below never
            // accumulates in the shared cache.
            var menu_items = new List<ViewerContextMenuViewModel>(ViewerContextItems);

            // Only root and regular containers get folder creation; GoogleDriveViewerItemRoot sets
            // its ContainerType to Regular, so roots qualify through either test.
            if (browse_item.ContainerType == ContainerTypes.Root || browse_item.ContainerType == ContainerTypes.Regular)
            {
                menu_items.Add(new ViewerContextMenuViewModel
                {
                    Name = "Create new folder",
                    ItemCommand = new AsyncDelegateCommand(async () =>
                    {
                        await CreateFolderAsync(browse_item).ConfigureAwait(false);
                    })
                });
            }

            return menu_items;
        }

        private async Task<bool> CreateFolderAsync(IViewerItem parent_item)
        {
            try
            {
                var folder_name_window = new TextInputWindow.TextInputWindow();
                folder_name_window.DataContext = new TextInputWindow.ViewModels.TextInputWindowViewModel(folder_name_window, "New folder name", "Enter a folder name");

                // Cancelling or closing the input window gives a non-true result, and the method
                // returns false without touching Drive.
                bool? result = folder_name_window.ShowDialog();
                if (result == true)
                {
                    string folder_name = ((TextInputWindow.ViewModels.TextInputWindowViewModel)folder_name_window.DataContext).InputTerm;
                    // The text is passed as entered, with the clicked item's Id as parent; on
                    // success the presenter refreshes and true is returned.
                    var create_folder_result = await Client.CreateFolderAsync(folder_name, parent_item.Id).ConfigureAwait(false);
                    ThrowIfFailed(create_folder_result);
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

        public List<ViewerContextMenuViewModel> GetViewerItemContextMenu(IViewerItem browse_item)
        {
            // No per-item context menu entries are offered.
            return new List<ViewerContextMenuViewModel>();
        }

        public void UpdateBackPermitted(bool permitted)
        {
            _backPermitted = permitted;
            // Rebuilt immediately so the next context menu reflects the new back state.
            _viewerContextItems = MakeViewerContextMenu();
        }

        public void UpdateForwardPermitted(bool permitted)
        {
            _forwardPermitted = permitted;
            _viewerContextItems = MakeViewerContextMenu();
        }

        public async Task<bool> DeleteObjectAsync(IViewerItem item)
        {
            try
            {
                var name = item.Name;
                // Only Yes deletes; No, Cancel or closing the box return false.
                if (MessageBox.Show($"Are you sure you want to delete {name}?", "Deletion confirmation",
                    MessageBoxButton.YesNoCancel, MessageBoxImage.Warning) == MessageBoxResult.Yes)
                {
                    var delete_result = await Client.DeleteObjectAsync(item.Id).ConfigureAwait(false);
                    ThrowIfFailed(delete_result);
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
                var name = item.Name;
                var input_window = new TextInputWindow.TextInputWindow();
                // The input box starts with the current name, so an unchanged confirm sends that
                // same name to RenameObjectAsync.
                input_window.DataContext = new TextInputWindow.ViewModels.TextInputWindowViewModel(input_window, "New name", "Enter a new name") { InputTerm = name };

                bool? result = input_window.ShowDialog();
                if (result == true)
                {
                    string new_name = ((TextInputWindow.ViewModels.TextInputWindowViewModel)input_window.DataContext).InputTerm;
                    var rename_result = await Client.RenameObjectAsync(new_name, item.Id).ConfigureAwait(false);
                    ThrowIfFailed(rename_result);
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
        #endregion ViewerContextMenu


        #region Search

        public async Task<List<IViewerItem>> SearchAsync(IViewerItem browse_item)
        {
            // Null is returned for non-search items, for a scope with neither folders nor
            // documents, and after a failed call.
            List<IViewerItem> values = null;
            try
            {
                switch (browse_item)
                {
                    case Sdk.UI.BrowseWindow.ViewModels.ViewerItemSearch node:

                        var search = node.BaseObject;
                        // The search is bounded by the folder context's Id when one is present,
                        // else by DEFAULT_ID; a missing entry leaves search_context null.
                        search.SearchContexts.TryGetValue(BrowseTypes.FOLDER, out SearchContext search_context);
                        string parent_id = search_context?.ContextId ?? DEFAULT_ID;

                        // The both-kinds test comes first because a scope holding folder and
                        // document would also match the single-kind branches below. Example: scope
                        // {Folder} skips this branch and calls SearchFoldersAsync, while {Folder,
                        // Document} calls SearchAsync.
                        if (search.Scope.IsSupersetOf(new BrowseTypes(BrowseTypes.FOLDER, BrowseTypes.DOCUMENT)))
                        {
                            var result = await Client.SearchAsync(search.SearchTerm, parent_id).ConfigureAwait(false);
                            ThrowIfFailed(result);
                            values = (result.Value.Select(x => FromObject(x)).ToList());
                        }
                        else if (search.Scope.Contains(BrowseTypes.FOLDER))
                        {
                            var result = await Client.SearchFoldersAsync(search.SearchTerm, parent_id).ConfigureAwait(false);
                            ThrowIfFailed(result);
                            values = (result.Value.Select(x => FromObject(x)).ToList());
                        }
                        else if (search.Scope.Contains(BrowseTypes.DOCUMENT))
                        {
                            var result = await Client.SearchDocumentsAsync(search.SearchTerm, parent_id).ConfigureAwait(false);
                            ThrowIfFailed(result);
                            values = (result.Value.Select(x => FromObject(x)).ToList());
                        }

                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
            return values;
        }

        public async Task<BrowseObjectDefinitions> GetSearchScopeAsync(SearchContext context_item)
        {
            // The offered search scope is always the permitted selection, whatever context is
            // passed.
            return PermittedSelection;
        }

        #endregion
    }
}
