/*
 * Adapts a DocuShare Flex client to the SDK browse window. It turns folders, documents and search
 * hits from the client into viewer items, builds the breadcrumb path from a folder back to the
 * repository root, and runs create, rename, delete and search requests. Most client results pass
 * through ThrowIfFailed, so a failed result becomes an exception that the enclosing method catches
 * and hands to LogException, which logs it and shows a message box. The method then returns what
 * it has gathered, an empty list, null or false, instead of throwing. Create, rename and delete
 * refresh the view through Parent, so AttachParent must be called first. The back and forward
 * flags are cached, and the context menu list is rebuilt whenever either one changes.
 */
using PriraTor.Connectors.DocuShare.Flex.Library;
using PriraTor.Connectors.DocuShare.Flex.Library.Models;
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

namespace PriraTor.Connectors.DocuShare.Flex.UI
{
    public partial class FlexBrowseWindowMediator : IBrowseWindowBaseMediator, IBrowseWindowSearchMediator
    {
        internal IFlexClient Client { get; }
        public string WindowTitle { get; } = "DocuShare Flex Browse Window";
        public IBrowseWindowPresenter Parent { get; private set; }
        public BrowseObjectDefinitions PermittedSelection { get; }

        /// <summary>
        /// PermittedSelection decides which item kinds FromObject marks selectable, and whether
        /// GetDataAsync asks the client for documents as well as folders.
        /// </summary>
        public FlexBrowseWindowMediator(IFlexClient client, params BrowseObjectDefinition[] args)
        {
            Client = client;
            PermittedSelection = new BrowseTypes(args);
        }

        public void AttachParent(IBrowseWindowPresenter parent)
        {
            Parent = parent;
        }

        /// <summary>
        /// Returns the path from the repository root down to the given folder, root first. When no
        /// id is given, the root id is looked up first. Each loop step wraps the current folder,
        /// inserts it at the front, then moves to its parent; the first folder with no parent
        /// becomes the root item. Example: folder C inside B inside root A gives [A (root), B, C].
        /// If a lookup fails midway, the items gathered so far are returned after logging.
        /// </summary>
        public async Task<List<IViewerItem>> GotoRootFolderAsync(string root_folder_id)
        {
            var viewer_items = new List<IViewerItem>();

            try
            {
                Folder folder;

                if (string.IsNullOrEmpty(root_folder_id))
                {
                    var root_info = await Client.GetRootInfoAsync().ConfigureAwait(false);
                    ThrowIfFailed(root_info);
                    root_folder_id = root_info.Value.Id;
                }

                // If Value is null, the loop is skipped and the root item wraps null, which
                // Initialise shows under the fallback name "Root".
                folder = (await Client.GetObjectInfoAsync<Folder>(root_folder_id).ConfigureAwait(false)).Value;

                while (!string.IsNullOrEmpty(folder?.Containable?.Parent))
                {
                    var item = new DocuShareFlexViewerItemFolder(folder);
                    viewer_items.Insert(0, item);

                    folder = (await Client.GetObjectInfoAsync<Folder>(folder?.Containable?.Parent).ConfigureAwait(false)).Value;
                }

                var root_item = new DocuShareFlexViewerItemRoot(folder);
                viewer_items.Insert(0, root_item);
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
            return viewer_items;
        }

        /// <summary>
        /// Lists the children of a root or folder item. Documents are requested only when documents
        /// are a permitted selection, so a folder-only browse shows folders alone. Children that
        /// FromObject cannot map are dropped. Any other item type, or a failure, yields an empty
        /// list, never null.
        /// </summary>
        public async Task<List<IViewerItem>> GetDataAsync(IViewerItem browse_item)
        {
            List<IViewerItem> values = null;

            try
            {
                var show_documents = PermittedSelection.Contains(BrowseTypes.DOCUMENT);

                switch (browse_item)
                {
                    case DocuShareFlexViewerItemRoot root:
                        {
                            // Query for all folder children
                            var folder_children = await Client.GetFolderChildrenAsync(root.Id, show_documents).ConfigureAwait(false);
                            ThrowIfFailed(folder_children);

                            values = folder_children.Value.Select(x => FromObject(x)).Where(x => x != null).ToList();
                        }
                        break;
                    case DocuShareFlexViewerItemFolder folder:
                        {
                            var folder_children = await Client.GetFolderChildrenAsync(folder.Id, show_documents).ConfigureAwait(false);
                            ThrowIfFailed(folder_children);

                            values = folder_children.Value.Select(x => FromObject(x)).Where(x => x != null).ToList();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
            return values ?? new List<IViewerItem>();
        }

        /// <summary>
        /// Turns a failed client result into a plain Exception that carries the client's message,
        /// so the caller's single catch block reports it through LogException.
        /// </summary>
        void ThrowIfFailed(FlexClientResult result)
        {
            if (!result.Success)
            {
                throw new Exception(result.ErrorMessage);
            }
        }

        void ThrowIfFailed<T>(FlexClientResult<T> result)
        {
            if (!result.Success)
            {
                throw new Exception(result.ErrorMessage);
            }
        }

        /// <summary>
        /// Flattening first means an AggregateException is reported by its first inner exception's
        /// message rather than by the generic aggregate text. The error is logged, and then a modal
        /// message box shows it to the user.
        /// </summary>
        public void LogException(Exception ex)
        {
            // Unpack common exceptions
            if (ex is AggregateException aggregate_exception)
            {
                ex = aggregate_exception.Flatten().InnerException;
            }

            Client.LogException(Sdk.Core.LogLevel.ERROR, ex, false);
            MessageBox.Show(ex.Message, "", MessageBoxButton.OK, MessageBoxImage.Hand);
        }

        /// <summary>
        /// Maps a client object to a viewer item and sets CanSelect from PermittedSelection. Search
        /// hits (FoundObject) identify their kind by a class name string rather than by type. Only
        /// the two recognised names map; anything else yields null, which GetDataAsync filters out.
        /// </summary>
        public IViewerItem FromObject(object obj)
        {
            switch (obj)
            {
                case Document doc:
                    return new DocuShareFlexViewerItemDocument(doc)
                    {
                        CanSelect = PermittedSelection.Contains(BrowseTypes.DOCUMENT),
                    };
                case Folder folder:
                    return new DocuShareFlexViewerItemFolder(folder)
                    {
                        CanSelect = PermittedSelection.Contains(BrowseTypes.FOLDER),
                    };
                case FoundObject found_object:
                    {
                        switch (found_object.Class)
                        {
                            case "com.xerox.xcm.falcon.Document":
                                return new DocuShareFlexViewerItemDocument(found_object)
                                {
                                    CanSelect = PermittedSelection.Contains(BrowseTypes.DOCUMENT),
                                };
                            case "com.xerox.xcm.falcon.Folder":
                                return new DocuShareFlexViewerItemFolder(found_object)
                                {
                                    CanSelect = PermittedSelection.Contains(BrowseTypes.FOLDER),
                                };
                            default:
                                return null;
                        }
                    }
            }
            return null;
        }

        /// <summary>
        /// Navigation flags that feed the cached viewer context menu; they change only through
        /// UpdateBackPermitted and UpdateForwardPermitted.
        /// </summary>
        bool _backPermitted;
        bool _forwardPermitted;
        List<ViewerContextMenuViewModel> _viewerContextItems;

        List<ViewerContextMenuViewModel> MakeViewerContextMenu()
            => MakeViewerContextMenu(_backPermitted, _forwardPermitted);

        /// <summary>
        /// Built lazily on first use, then replaced by a new list (not modified in place) whenever
        /// a navigation flag changes.
        /// </summary>
        List<ViewerContextMenuViewModel> ViewerContextItems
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
            // Copies the cached list so the folder entry added below does not pile up in the
            // shared cache across calls.
            var items = new List<ViewerContextMenuViewModel>(ViewerContextItems);

            // The create entry is offered only on containers, because CreateFolderAsync uses this
            // item's id as the new folder's parent.
            if (browse_item.ContainerType == ContainerTypes.FOLDER || browse_item.ContainerType == ContainerTypes.ROOT)
            {
                items.Add(new ViewerContextMenuViewModel()
                {
                    Name = "Create new folder",
                    ItemCommand = new AsyncDelegateCommand(async () =>
                    {
                        await CreateFolderAsync(browse_item).ConfigureAwait(false);
                    }, null),
                });
            }
            return items;
        }

        public List<ViewerContextMenuViewModel> GetViewerItemContextMenu(IViewerItem browse_item)
        {
            return new List<ViewerContextMenuViewModel>();
        }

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
        /// Prompts for a name in a modal dialog; cancelling returns false without contacting the
        /// server. On success the view refreshes through Parent, and errors are logged and returned
        /// as false.
        /// </summary>
        async Task<bool> CreateFolderAsync(IViewerItem parent_item)
        {
            try
            {
                var window = new Sdk.UI.TextInputWindow.TextInputWindow();
                window.DataContext = new Sdk.UI.TextInputWindow.ViewModels.TextInputWindowViewModel(window, "New folder name", "Enter a folder name");
                if (window.ShowDialog() == true)
                {
                    var folder_name = ((Sdk.UI.TextInputWindow.ViewModels.TextInputWindowViewModel)window.DataContext).InputTerm;
                    var result = await Client.CreateFolderAsync(parent_item.Id, folder_name).ConfigureAwait(false);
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

        /// <summary>
        /// Only Yes deletes; No and Cancel both return false. The cast throws for items of any
        /// other type, which ends as a logged error and false.
        /// </summary>
        public async Task<bool> DeleteObjectAsync(IViewerItem item)
        {
            try
            {
                var name = ((ViewerItemViewModel<object>)item).Name;

                if (MessageBox.Show("Are you sure you want to delete " + name + "?", "Deletion confirmation",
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
                var name = ((ViewerItemViewModel<object>)item).Name;

                // The current name is prefilled so the user edits it rather than retyping it.
                var window = new Sdk.UI.TextInputWindow.TextInputWindow();
                window.DataContext = new Sdk.UI.TextInputWindow.ViewModels.TextInputWindowViewModel(window, "New name", "Enter a new name")
                {
                    InputTerm = name,
                };
                if (window.ShowDialog() == true)
                {
                    var new_name = ((Sdk.UI.TextInputWindow.ViewModels.TextInputWindowViewModel)window.DataContext).InputTerm;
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

        /// <summary>
        /// Runs a title search for a search item, limited to at most 200 results and to the folder
        /// context when there is one. Branch order matters: a scope holding both folders and
        /// documents gets one combined search, otherwise only folders or only documents are
        /// searched. Returns null when the item is not a search item, when the scope holds neither
        /// kind, or after a failure, unlike GetDataAsync, which returns an empty list in those
        /// cases.
        /// </summary>
        public async Task<List<IViewerItem>> SearchAsync(IViewerItem browse_item)
        {
            List<IViewerItem> values = null;

            try
            {
                switch (browse_item)
                {
                    case ViewerItemSearch search_item:
                        {
                            var search = search_item.BaseObject;

                            // Without a folder context, context_id stays null.
                            search.SearchContexts.TryGetValue(BrowseTypes.FOLDER, out SearchContext context_item);
                            var context_id = context_item?.ContextId;

                            // Trailing stars collapse to exactly one wildcard: "report" and
                            // "report**" both become "report*".
                            var search_term = search.SearchTerm.TrimEnd('*') + "*";

                            if (search.Scope.IsSupersetOf(new BrowseObjectDefinitions(BrowseTypes.FOLDER, BrowseTypes.DOCUMENT)))
                            {
                                var parameter = new SearchParameter
                                {
                                    SearchType = SearchTypes.Title,
                                    Term = search_term,
                                };
                                var results = await Client.SearchForFoldersOrDocumentsAsync(new List<SearchParameter>() { parameter }, context_id, 200).ConfigureAwait(false);
                                ThrowIfFailed(results);

                                values = results.Value.Select(x => FromObject(x)).ToList();
                            }
                            else if (search.Scope.Contains(BrowseTypes.FOLDER))
                            {
                                var parameters = new SearchParameter
                                {
                                    SearchType = SearchTypes.Title,
                                    Term = search_term,
                                };
                                var results = await Client.SearchFoldersAsync(new List<SearchParameter>() { parameters }, context_id, 200).ConfigureAwait(false);
                                ThrowIfFailed(results);

                                values = results.Value.Select(x => FromObject(x)).ToList();
                            }
                            else if (search.Scope.Contains(BrowseTypes.DOCUMENT))
                            {
                                var parameters = new SearchParameter
                                {
                                    SearchType = SearchTypes.Title,
                                    Term = search_term,
                                };
                                var results = await Client.SearchDocumentsAsync(new List<SearchParameter>() { parameters }, context_id, 200).ConfigureAwait(false);
                                ThrowIfFailed(results);

                                values = results.Value.Select(x => FromObject(x)).ToList();
                            }
                        }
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
        /// Offers the permitted selection kinds as the search scope, whatever the context.
        /// </summary>
        public async Task<BrowseObjectDefinitions> GetSearchScopeAsync(SearchContext context_item)
        {
            return PermittedSelection;
        }
    }
}
