/*
 * Feeds a browse window with randomly sized lists of generated collections, folders and documents,
 * and runs create, delete and rename as dialogs and message boxes followed by a refresh. Two
 * roots, collections and folders, open onto child lists whose items are marked selectable
 * according to the permitted selection given at construction. Context menu commands call back into
 * the presenter set by AttachParent, so AttachParent must run before any command fires. The Back
 * and Forward menu entries follow two flags that the presenter updates, and the cached background
 * menu is rebuilt each time one changes. Failures go through LogException as an error message box,
 * after which the operation returns an empty list, null or false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using PriraTor.Connectors.Sdk.UI.BrowseWindow;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;
using PriraTor.Connectors.Sdk.UI.Shared.Common;
using PriraTor.Connectors.Sdk.UI.TextInputWindow;
using PriraTor.Connectors.Sdk.UI.TextInputWindow.ViewModels;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.Designer.Mediators
{
    /// <summary>
    /// Implements the base, search and multi-root mediator contracts in one object; the single
    /// public LogException satisfies all three interfaces that declare it.
    /// </summary>
    public class DesignBrowseWindowMediator : IBrowseWindowBaseMediator, IBrowseWindowSearchMediator,
                                              IBrowseWindowMultiRootMediator
    {
        /// <summary>
        /// Whether the background menu offers Back and Forward; both start false, so a menu built
        /// before any update holds Refresh alone.
        /// </summary>
        private bool _backPermitted;
        private bool _forwardPermitted;

        /// <summary>
        /// Cached background menu, built lazily by ViewerContextItems and replaced whenever a
        /// permission flag changes; null means it has not been built yet.
        /// </summary>
        private List<ViewerContextMenuViewModel> _viewerContextItems;

        public IBrowseWindowPresenter Parent { get; private set; }

        /// <summary>
        /// Object types the user may select; FromObject sets each item's CanSelect from it and
        /// GetSearchScopeAsync returns it unchanged.
        /// </summary>
        public BrowseObjectDefinitions PermittedSelection { get; }

        public string WindowTitle { get; } = "Test Browse Window";

        public DesignBrowseWindowMediator(BrowseObjectDefinitions permitted_selection)
        {
            PermittedSelection = permitted_selection;
        }

        /// <summary>
        /// Stores the presenter every menu command calls; the commands read Parent when invoked,
        /// not when created, so menus built before attaching still reach the presenter once it is
        /// set.
        /// </summary>
        public void AttachParent(IBrowseWindowPresenter parent)
        {
            Parent = parent;
        }

        /// <summary>
        /// Returns a one-item list holding a new folder root whatever id is passed; if construction
        /// throws, the error is shown and the list comes back empty rather than null.
        /// </summary>
        public async Task<List<IViewerItem>> GotoRootFolderAsync(string root_folder_id)
        {
            var results = new List<IViewerItem>();
            try
            {
                var item = new TestViewerItemFolderRoot();
                results.Insert(0, item);
            }
            catch (Exception e)
            {
                LogException(e);
            }

            return results;
        }

        /// <summary>
        /// Chooses the child type by the runtime type of the opened item: the collection root
        /// yields collections, the folder root yields folders, and a collection or a folder yields
        /// documents. Any other item yields an empty list, while an exception yields null after the
        /// error box, so null reaches the caller only on failure.
        /// </summary>
        public async Task<List<IViewerItem>> GetDataAsync(IViewerItem browse_item)
        {
            List<IViewerItem> results = null;
            try
            {
                switch (browse_item)
                {
                    case TestViewerItemCollectionRoot _:
                        // GetRandomRange supplies the ids; for a count of 3 this produces three
                        // collection items with ids 0, 1 and 2.
                        results = GetRandomRange().Select(x =>
                                                          {
                                                              var item = FromObject(DesignBrowseTypes.COLLECTION, x);
                                                              return item;
                                                          })
                                                  .ToList();
                        break;
                    case TestViewerItemFolderRoot _:
                        results = GetRandomRange().Select(x =>
                                                          {
                                                              var item = FromObject(DesignBrowseTypes.FOLDER, x);
                                                              return item;
                                                          })
                                                  .ToList();
                        break;
                    case TestViewerItemCollection _:
                        results = GetRandomRange().Select(x =>
                                                          {
                                                              var item = FromObject(DesignBrowseTypes.DOCUMENT, x);
                                                              return item;
                                                          })
                                                  .ToList();
                        break;
                    case TestViewerItemFolder _:
                        results = GetRandomRange().Select(x =>
                                                          {
                                                              var item = FromObject(DesignBrowseTypes.DOCUMENT, x);
                                                              return item;
                                                          })
                                                  .ToList();
                        break;
                    default:
                        results = new List<IViewerItem>();
                        break;
                }
            }
            catch (Exception e)
            {
                LogException(e);
            }

            return results;
        }

        /// <summary>
        /// Unwraps an AggregateException to the first inner exception of its flattened tree, so the
        /// box shows the underlying message rather than the aggregate's summary, then shows it in a
        /// modal error box with an empty caption.
        /// </summary>
        public void LogException(Exception ex)
        {
            if (ex is AggregateException ae)
            {
                ex = ae.Flatten().InnerException;
            }

            MessageBox.Show(ex.Message, "", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        /// <summary>
        /// Random.Next excludes its upper bound, so the count is 1 to 9 and never zero; with a
        /// count of 4 the ids are 0, 1, 2 and 3.
        /// </summary>
        private IEnumerable<int> GetRandomRange()
        {
            var random = new Random().Next(1, 10);
            return Enumerable.Range(0, random);
        }

        /// <summary>
        /// Maps a DesignBrowseTypes constant to the matching test item with the given id, and any
        /// other value yields null; CanSelect is true only when PermittedSelection contains that
        /// type.
        /// </summary>
        private IViewerItem FromObject(object obj, int id)
        {
            if (obj.Equals(DesignBrowseTypes.COLLECTION))
            {
                return new TestViewerItemCollection(id) {CanSelect = PermittedSelection.Contains(DesignBrowseTypes.COLLECTION)};
            }

            if (obj.Equals(DesignBrowseTypes.FOLDER))
            {
                return new TestViewerItemFolder(id) {CanSelect = PermittedSelection.Contains(DesignBrowseTypes.FOLDER)};
            }

            if (obj.Equals(DesignBrowseTypes.DOCUMENT))
            {
                return new TestViewerItemDocument(id) {CanSelect = PermittedSelection.Contains(DesignBrowseTypes.DOCUMENT)};
            }

            return null;
        }

        /// <summary>
        /// Builds the menu from the current permission flags; ViewerContextItems and both Update
        /// methods go through this overload.
        /// </summary>
        private List<ViewerContextMenuViewModel> MakeViewerContextMenu()
        {
            return MakeViewerContextMenu(_backPermitted, _forwardPermitted);
        }

        /// <summary>
        /// Entries come in the fixed order Back, Forward, Refresh, with Back and Forward present
        /// only when their flag is set; with back allowed and forward not, the list is Back then
        /// Refresh. The defaults of true apply only when a caller omits the arguments.
        /// </summary>
        private List<ViewerContextMenuViewModel> MakeViewerContextMenu(bool with_back = true, bool with_forward = true)
        {
            var items = new List<ViewerContextMenuViewModel>();
            if (with_back)
            {
                items.Add(new ViewerContextMenuViewModel
                          {
                              Name = "Back",
                              ItemCommand = new DelegateCommand(() =>
                                                                {
                                                                    Parent.NavigateBack();
                                                                })
                          });
            }

            if (with_forward)
            {
                items.Add(new ViewerContextMenuViewModel
                          {
                              Name = "Forward",
                              ItemCommand = new DelegateCommand(() =>
                                                                {
                                                                    Parent.NavigateForward();
                                                                })
                          });
            }

            items.Add(new ViewerContextMenuViewModel
                      {
                          Name = "Refresh",
                          ItemCommand = new DelegateCommand(() =>
                                                            {
                                                                Parent.NavigateRefresh();
                                                            })
                      });
            return items;
        }

        /// <summary>
        /// Builds the cached menu on first read and returns that same list afterwards until an
        /// Update method replaces it.
        /// </summary>
        private List<ViewerContextMenuViewModel> ViewerContextItems =>
            _viewerContextItems ?? (_viewerContextItems = MakeViewerContextMenu());

        /// <summary>
        /// Copies the cached list before adding, so the per-item Create new folder entry never
        /// leaks into the shared cache. The entry is added for Root or Folder containers, which
        /// through the ContainerTypes aliases also matches values such as ROOT, Container and
        /// Dynamic.
        /// </summary>
        public List<ViewerContextMenuViewModel> GetViewerContextMenu(IViewerItem browse_item)
        {
            var items = new List<ViewerContextMenuViewModel>(ViewerContextItems);

            if (browse_item.ContainerType == ContainerTypes.Folder ||
                browse_item.ContainerType == ContainerTypes.Root)
            {
                items.Add(new ViewerContextMenuViewModel
                          {
                              Name = "Create new folder",
                              ItemCommand = new AsyncDelegateCommand(async () =>
                                                                     {
                                                                         await CreateFolderAsync(browse_item)
                                                                             .ConfigureAwait(false);
                                                                     })
                          });
            }

            return items;
        }

        /// <summary>
        /// Builds a new Delete and Rename menu on every call; each command hands the captured item
        /// to the presenter rather than acting on it here.
        /// </summary>
        public List<ViewerContextMenuViewModel> GetViewerItemContextMenu(IViewerItem browse_item)
        {
            var items = new List<ViewerContextMenuViewModel>
                        {
                            new ViewerContextMenuViewModel
                            {
                                Name = "Delete",
                                ItemCommand = new DelegateCommand(() =>
                                                                  {
                                                                      Parent.DeleteObject(browse_item);
                                                                  })
                            },
                            new ViewerContextMenuViewModel
                            {
                                Name = "Rename",
                                ItemCommand = new DelegateCommand(() =>
                                                                  {
                                                                      Parent.RenameObject(browse_item);
                                                                  })
                            }
                        };
            return items;
        }

        /// <summary>
        /// Rebuilds the cached menu at once so the next GetViewerContextMenu call shows or hides
        /// Back to match; the forward flag keeps its current value.
        /// </summary>
        public void UpdateBackPermitted(bool permitted)
        {
            _backPermitted = permitted;
            _viewerContextItems = MakeViewerContextMenu();
        }

        /// <summary>
        /// Same as UpdateBackPermitted, for the Forward entry.
        /// </summary>
        public void UpdateForwardPermitted(bool permitted)
        {
            _forwardPermitted = permitted;
            _viewerContextItems = MakeViewerContextMenu();
        }

        /// <summary>
        /// Asks for a name in a modal text-input dialog; ShowDialog returns a nullable bool, so
        /// only an explicit true proceeds, while cancelling or closing the window returns false. On
        /// success it shows a confirmation and asks the presenter to refresh the listing.
        /// </summary>
        private async Task<bool> CreateFolderAsync(IViewerItem parent_item)
        {
            try
            {
                var folder_window = new TextInputWindow.TextInputWindow();
                // The view model receives the window it belongs to and is set as DataContext
                // before ShowDialog so the dialog binds to it.
                var view_model = new TextInputWindowViewModel(folder_window, "New folder name",
                                                              "Enter a folder name");
                folder_window.DataContext = view_model;

                if (folder_window.ShowDialog() == true)
                {
                    var name = view_model.InputTerm;

                    MessageBox.Show("Folder created", "Creation confirmation", MessageBoxButton.OK,
                                    MessageBoxImage.Information);

                    Parent.NavigateRefresh();

                    return true;
                }
            }
            catch (Exception e)
            {
                LogException(e);
            }

            return false;
        }

        /// <summary>
        /// Only a Yes answer leads to the confirmation, the refresh and a true result; No, Cancel
        /// or closing the box all return false.
        /// </summary>
        public async Task<bool> DeleteObjectAsync(IViewerItem item)
        {
            try
            {
                var name = item.Name;

                var result = MessageBox.Show($"Are you sure you want to delete {name}?", "Deletion confirmation",
                                             MessageBoxButton.YesNoCancel, MessageBoxImage.Warning);
                if (result == MessageBoxResult.Yes)
                {
                    MessageBox.Show("Thing deleted", "Deletion confirmation", MessageBoxButton.OK,
                                    MessageBoxImage.Information);

                    Parent.NavigateRefresh();

                    return true;
                }
            }
            catch (Exception e)
            {
                LogException(e);
            }

            return false;
        }

        /// <summary>
        /// Opens the text-input dialog prefilled with the item's current name; as in
        /// CreateFolderAsync, only an explicit true from ShowDialog leads to the confirmation, the
        /// refresh and a true result.
        /// </summary>
        public async Task<bool> RenameObjectAsync(IViewerItem item)
        {
            try
            {
                var name = item.Name;

                var folder_window = new TextInputWindow.TextInputWindow();
                var view_model = new TextInputWindowViewModel(folder_window, "New name", "Enter a new name")
                                 {
                                     InputTerm = name
                                 };
                folder_window.DataContext = view_model;

                if (folder_window.ShowDialog() == true)
                {
                    name = view_model.InputTerm;

                    MessageBox.Show("Thing renamed", "Renaming confirmation", MessageBoxButton.OK,
                                    MessageBoxImage.Information);

                    Parent.NavigateRefresh();

                    return true;
                }
            }
            catch (Exception e)
            {
                LogException(e);
            }

            return false;
        }

        /// <summary>
        /// Handles only ViewerItemSearch items and picks the result type from the exact set of
        /// types in the search scope: folders and documents together, or folders alone, give
        /// folders, and documents alone give documents. Any other scope, any other item type, or an
        /// exception leaves the result null.
        /// </summary>
        public async Task<List<IViewerItem>> SearchAsync(IViewerItem browse_item)
        {
            List<IViewerItem> results = null;
            try
            {
                if (browse_item is ViewerItemSearch search_item)
                {
                    var search = search_item.BaseObject;

                    // TryGetValue leaves search_context null when no folder context exists, and
                    // the null-conditional then keeps folder_id null instead of throwing.
                    search.SearchContexts.TryGetValue(DesignBrowseTypes.FOLDER, out var search_context);
                    var folder_id = search_context?.ContextId;

                    // SetEquals compares membership only, so the order of types in the scope does
                    // not matter, but an extra type such as collection makes every branch fail.
                    if (search.Scope.SetEquals(new DesignBrowseTypes(DesignBrowseTypes.FOLDER,
                                                                     DesignBrowseTypes.DOCUMENT)))
                    {
                        results = GetRandomRange().Select(x =>
                                                          {
                                                              var item = FromObject(DesignBrowseTypes.FOLDER, x);
                                                              return item;
                                                          })
                                                  .ToList();
                    }
                    else if (search.Scope.SetEquals(new DesignBrowseTypes(DesignBrowseTypes.FOLDER)))
                    {
                        results = GetRandomRange().Select(x =>
                                                          {
                                                              var item = FromObject(DesignBrowseTypes.FOLDER, x);
                                                              return item;
                                                          })
                                                  .ToList();
                    }
                    else if (search.Scope.SetEquals(new DesignBrowseTypes(DesignBrowseTypes.DOCUMENT)))
                    {
                        results = GetRandomRange().Select(x =>
                                                          {
                                                              var item = FromObject(DesignBrowseTypes.DOCUMENT, x);
                                                              return item;
                                                          })
                                                  .ToList();
                    }
                }
            }
            catch (Exception e)
            {
                LogException(e);
            }

            return results;
        }

        /// <summary>
        /// Returns the construction-time permitted selection for any context, so the offered search
        /// scope always matches what items may be selected.
        /// </summary>
        public async Task<BrowseObjectDefinitions> GetSearchScopeAsync(SearchContext context_item)
        {
            return PermittedSelection;
        }

        /// <summary>
        /// Returns new instances of the two roots on each call, collections first and folders
        /// second.
        /// </summary>
        public async Task<List<IViewerItem>> GetRootsAsync()
        {
            return new List<IViewerItem>
                   {
                       new TestViewerItemCollectionRoot(),
                       new TestViewerItemFolderRoot()
                   };
        }
    }

    /// <summary>
    /// Root of the collection tree: it wraps null and takes a fixed name, id and the Root container
    /// type, which makes GetViewerContextMenu offer folder creation on it.
    /// </summary>
    public class TestViewerItemCollectionRoot : ViewerItem
    {
        public TestViewerItemCollectionRoot() : base(null) { }

        public override void Initialise()
        {
            Name = "Collections";
            Id = "CollectionRoot";
            Tag = DesignBrowseTypes.COLLECTION_ROOT;
            ContainerType = ContainerTypes.Root;
        }
    }

    /// <summary>
    /// Root of the folder tree, built the same way as the collection root but tagged FOLDER_ROOT.
    /// </summary>
    public class TestViewerItemFolderRoot : ViewerItem
    {
        public TestViewerItemFolderRoot() : base(null) { }

        public override void Initialise()
        {
            Name = "Folders";
            Id = "FolderRoot";
            Tag = DesignBrowseTypes.FOLDER_ROOT;
            ContainerType = ContainerTypes.Root;
        }
    }

    /// <summary>
    /// Collection item built from the id FromObject passes; Name and Id are the same interpolated
    /// string, and its Folder container type earns it a Create new folder entry.
    /// </summary>
    public class TestViewerItemCollection : ViewerItem
    {
        public TestViewerItemCollection(object folder) : base(folder) { }

        public override void Initialise()
        {
            Name = $"Collection {BaseObject}";
            Id = $"Collection {BaseObject}";
            Tag = DesignBrowseTypes.COLLECTION;
            ContainerType = ContainerTypes.Folder;
        }
    }

    /// <summary>
    /// Folder item that also carries three fixed key-value properties, identical for every folder.
    /// </summary>
    public class TestViewerItemFolder : ViewerItem
    {
        public TestViewerItemFolder(object folder) : base(folder) { }

        public override void Initialise()
        {
            Name = $"Folder {BaseObject}";
            Id = $"Folder {BaseObject}";
            Properties = new Dictionary<string, object>
                         {
                             {"Prop 1", "Value 1"},
                             {"Prop 2", "Value 2"},
                             {"Prop 3", "Value 3"}
                         };
            Tag = DesignBrowseTypes.FOLDER;
            ContainerType = ContainerTypes.Folder;
        }
    }

    /// <summary>
    /// Document item; unlike the others it sets no container type, leaving whatever ViewerItem
    /// starts with.
    /// </summary>
    public class TestViewerItemDocument : ViewerItem
    {
        public TestViewerItemDocument(object document) : base(document) { }

        public override void Initialise()
        {
            Name = $"Document {BaseObject}";
            Id = $"Document {BaseObject}";
            Tag = DesignBrowseTypes.DOCUMENT;
        }
    }
}
