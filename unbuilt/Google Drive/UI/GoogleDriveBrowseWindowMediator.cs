/*
 * Drives a browse window over Google Drive. The presenter attaches itself through AttachParent,
 * then calls in to load the path to a start folder, list a folder's children, run searches and
 * build context menus. Each Drive call goes through the client; ThrowIfFailed turns a failed
 * result into an exception, and the calling method catches it, logs it and shows it in a message
 * box before returning an empty or partial list, null or false. Menu commands call back into the
 * attached presenter to navigate or refresh, so AttachParent must run before any menu is used.
 * Back and forward flags are pushed in through update methods and folded into a cached menu.
 */
using PriraTor.Connectors.Google.Drive.Library;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Localisation.Shared;
using PriraTor.Connectors.Sdk.UI.BrowseWindow;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;
using PriraTor.Connectors.Sdk.UI.Shared.Common;
using PriraTor.Connectors.Sdk.UI.Shared.Common.Presenters;
using PriraTor.Connectors.Sdk.UI.Shared.Common.ViewModels;
using PriraTor.Connectors.Sdk.UI.TextInputWindow;
using PriraTor.Connectors.Sdk.UI.TextInputWindow.ViewModels;
using Google.Apis.Drive.v3.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace PriraTor.Connectors.Google.Drive.UI {
    public class GoogleDriveBrowseWindowMediator : IBrowseWindowBaseMediator<GoogleDriveObjectTypes>, IBrowseWindowSearchMediator {
        /// <summary>
        /// Drive id used as the starting folder when none is given, both for navigation and as the
        /// default search scope.
        /// </summary>
        internal static string DEFAULT_ID = "root";

        /// <summary>
        /// Set by UpdateBackPermitted and UpdateForwardPermitted; these flags decide whether the
        /// cached menu has Back and Forward entries.
        /// </summary>
        private bool _backPermitted;
        private bool _forwardPermitted;
        /// <summary>
        /// Cached viewer menu of Back, Forward and Refresh, built on first use and rebuilt whenever
        /// either flag changes.
        /// </summary>
        private List<ViewerContextMenuViewModel> _viewerContextItems;

        internal IDriveClient Client { get; }
        public IBrowseWindowPresenter<GoogleDriveObjectTypes> Parent { get; private set; }
        public string WindowTitle { get; } = "Google Drive Browse Window";
        public BrowseWindowPermissions Permissions { get; }

        public GoogleDriveBrowseWindowMediator(IDriveClient client) {
            Client = client;
            // Only folder creation is enabled; the Delete and Rename menu entries and actions all
            // check these flags, so with these values they never appear or act.
            Permissions = new BrowseWindowPermissions() {
                CreateFolder = true,
                Delete = false,
                Rename = false
            };
        }

        public void AttachParent(IBrowseWindowPresenter<GoogleDriveObjectTypes> parent) {
            Parent = parent;
        }

        /// <summary>
        /// Builds the path from the topmost parent down to the requested folder, with the root
        /// entry first.
        /// </summary>
        public async Task<List<IBrowseObjectBase>> GotoRootFolderAsync(string root_folder_id) {
            var viewer_items = new List<IBrowseObjectBase>();
            try {
                root_folder_id = root_folder_id ?? DEFAULT_ID;
                var result = await Client.GetFileAsync(root_folder_id).ConfigureAwait(false);
                ThrowIfFailed(result);

                // Walks upward by following only the first parent of each file, inserting at the
                // front to keep top-down order; e.g. starting at C under B under A, where A has no
                // parents, gives [Root A, Folder B, Folder C].
                while (result.Value?.Parents?.Any() == true) {
                    var current = new GoogleDriveViewerItemFolder(result.Value);
                    viewer_items.Insert(0, current);

                    var next_folder_id = result.Value.Parents.First();
                    result = await Client.GetFileAsync(next_folder_id).ConfigureAwait(false);
                    ThrowIfFailed(result);
                }

                // The first file with no parents ends the walk and becomes the root entry; a
                // failure before this point returns the folders gathered so far, without a root.
                var root = new GoogleDriveViewerItemRoot(result.Value);
                viewer_items.Insert(0, root);
            } catch (Exception ex) {
                LogException(ex);
            }

            return viewer_items;
        }

        /// <summary>
        /// Lists the children of a root or folder item by its TypeId; any other item kind, or a
        /// failed call, yields null rather than an empty list.
        /// </summary>
        public async Task<List<IBrowseObjectBase>> GetDataAsync(IBrowseObjectBase browse_item) {
            List<IBrowseObjectBase> values = null;
            try {
                switch (browse_item) {
                    case GoogleDriveViewerItemRoot _:
                    case GoogleDriveViewerItemFolder _: {
                        var folder_type_id = browse_item.TypeId;

                        var result = await Client.GetFolderChildrenAsync(folder_type_id).ConfigureAwait(false);
                        ThrowIfFailed(result);
                        values = result.Value.Select(x => FromObject(x)).ToList();
                        break;
                    }
                }
            } catch (Exception ex) {
                LogException(ex);
            }
            return values;
        }

        /// <summary>
        /// Turns a failed client result into an exception carrying its error message, so the
        /// caller's catch block logs it and shows it.
        /// </summary>
        private void ThrowIfFailed(DriveClientResult result) {
            if (!result.Success) {
                throw new Exception(result.ErrorMessage);
            }
        }

        private void ThrowIfFailed<T>(DriveClientResult<T> result) {
            if (!result.Success) {
                throw new Exception(result.ErrorMessage);
            }
        }

        /// <summary>
        /// Takes an exception delivered as event arguments and reports it the same way as internal
        /// failures.
        /// </summary>
        public void LogException(PubSubEventArgs<Exception> args) {
            var ex = args.Value;
            LogException(ex);
        }

        private void LogException(Exception ex) {
            // An AggregateException is flattened and only its first inner exception is logged and
            // shown, so the user sees the underlying message.
            if (ex is AggregateException aggregate) {
                ex = aggregate.Flatten().InnerException;
            }
            Client.LogException(LogLevel.Error, ex);
            MessageBox.Show(ex.Message, "", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        /// <summary>
        /// Wraps a Drive File as a folder or a document depending on whether the client treats it
        /// as a directory; any other object gives null.
        /// </summary>
        public IBrowseObjectBase FromObject(object obj) {
            switch (obj) {
                case File file: {
                    if (DriveClient.IsDirectory(file)) {
                        return new GoogleDriveViewerItemFolder(file);
                    } else {
                        return new GoogleDriveViewerItemDocument(file);
                    }
                }
                default:
                    return null;
            }
        }

        private List<ViewerContextMenuViewModel> MakeViewerContextMenu() {
            return MakeViewerContextMenu(_backPermitted, _forwardPermitted);
        }

        /// <summary>
        /// Entries are added in a fixed order: Back and Forward only when their flags are set, then
        /// Refresh in every case.
        /// </summary>
        private List<ViewerContextMenuViewModel> MakeViewerContextMenu(bool with_back = true, bool with_forward = true) {
            var list = new List<ViewerContextMenuViewModel>();
            if (with_back) {
                list.Add(new ViewerContextMenuViewModel() {
                    Name = "Back",
                    ItemCommand = new RelayCommand(x => Parent.NavigateBack())
                });
            }
            if (with_forward) {
                list.Add(new ViewerContextMenuViewModel() {
                    Name = "Forward",
                    ItemCommand = new RelayCommand(x => Parent.NavigateForward())
                });
            }
            list.Add(new ViewerContextMenuViewModel() {
                Name = "Refresh",
                ItemCommand = new RelayCommand(x => Parent.NavigateRefresh())
            });
            return list;
        }

        private List<ViewerContextMenuViewModel> ViewerContextItems {
            get {
                if (_viewerContextItems == null) {
                    _viewerContextItems = MakeViewerContextMenu();
                }
                return _viewerContextItems;
            }
        }

        public List<ViewerContextMenuViewModel> GetViewerContextMenu(IBrowseObjectBase browse_item) {
            // Copies the cached list so that adding the folder entry below does not grow the
            // shared cache on every call.
            var items = new List<ViewerContextMenuViewModel>(ViewerContextItems);
            // Create new folder is offered only when the clicked item is a folder or the root and
            // folder creation is permitted.
            if ((browse_item.Type == BrowseObjectTypes.Folder || browse_item.Type == BrowseObjectTypes.Root) &&
                Permissions.CreateFolder) {
                items.Add(new ViewerContextMenuViewModel() {
                    Name = "Create new folder",
                    ItemCommand = new RelayCommand(async x => await CreateFolderAsync(browse_item).ConfigureAwait(false))
                });
            }
            return items;
        }

        public List<ViewerContextMenuViewModel> GetViewerItemContextMenu(IBrowseObjectBase browse_item) {
            // Per-item actions; with Delete and Rename both disabled in the constructor, this
            // returns an empty list.
            var items = new List<ViewerContextMenuViewModel>();
            if (Permissions.Delete) {
                items.Add(new ViewerContextMenuViewModel() {
                    Name = "Delete",
                    ItemCommand = new RelayCommand(async x => await DeleteObjectAsync(browse_item).ConfigureAwait(false))
                });
            }
            if (Permissions.Rename) {
                items.Add(new ViewerContextMenuViewModel() {
                    Name = "Rename",
                    ItemCommand = new RelayCommand(async x => await RenameObjectAsync(browse_item).ConfigureAwait(false))
                });
            }
            return items;
        }

        public void UpdateBackPermitted(PubSubEventArgs<bool> args) {
            _backPermitted = args.Value;
            // Rebuilding here keeps the cached menu in step with the flag, because the lazy getter
            // builds the menu only once.
            _viewerContextItems = MakeViewerContextMenu();
        }

        public void UpdateForwardPermitted(PubSubEventArgs<bool> args) {
            _forwardPermitted = args.Value;
            _viewerContextItems = MakeViewerContextMenu();
        }

        /// <summary>
        /// Asks for a name, creates the folder under the parent's TypeId and refreshes the view;
        /// returns false if the user cancels, the permission is off or the call fails.
        /// </summary>
        private async Task<bool> CreateFolderAsync(IBrowseObjectBase parent_item) {
            try {
                if (Permissions.CreateFolder) {
                    var text_box = new TextInputWindow();
                    text_box.DataContext = new TextInputWindowViewModel(text_box, "New folder name", "Enter a folder name");
                    var result = text_box.ShowDialog();
                    if (result == true) {

                        // The name is read back from the view model that the dialog was bound to.
                        var name = ((TextInputWindowViewModel)text_box.DataContext).InputTerm;

                        var response = await Client.CreateFolderAsync(name, parent_item.TypeId).ConfigureAwait(false);
                        ThrowIfFailed(response);

                        Parent.NavigateRefresh();
                        return true;
                    }
                }
            } catch (Exception ex) {
                LogException(ex);
            }
            return false;
        }

        public async Task<bool> DeleteObjectAsync(IBrowseObjectBase item) {
            try {
                if (Permissions.Delete) {
                    // The cast throws for items that are not ViewerItemViewModel instances; the
                    // catch below reports that exception.
                    var name = ((ViewerItemViewModel<object, GoogleDriveObjectTypes>)item).Name;

                    // Only Yes deletes; No, Cancel and closing the box all return false.
                    if (MessageBox.Show($"Are you sure you want to delete {name}?", "Deletion confirmation", MessageBoxButton.YesNoCancel, MessageBoxImage.Warning) == MessageBoxResult.Yes) {
                        var response = await Client.DeleteObjectAsync(item.TypeId).ConfigureAwait(false);
                        ThrowIfFailed(response);

                        Parent.NavigateRefresh();
                        return true;
                    }
                }
            } catch (Exception ex) {
                LogException(ex);
            }
            return false;
        }

        public async Task<bool> RenameObjectAsync(IBrowseObjectBase item) {
            try {
                if (Permissions.Rename) {
                    var name = ((ViewerItemViewModel<object, GoogleDriveObjectTypes>)item).Name;

                    var text_box = new TextInputWindow();
                    // The input is prefilled with the current name, so the user edits it rather
                    // than retyping it.
                    text_box.DataContext = new TextInputWindowViewModel(text_box, "New name", "Enter a new name") {
                        InputTerm = name
                    };
                    var result = text_box.ShowDialog();
                    if (result == true) {

                        var new_name = ((TextInputWindowViewModel)text_box.DataContext).InputTerm;

                        var response = await Client.RenameObjectAsync(new_name, item.TypeId).ConfigureAwait(false);
                        ThrowIfFailed(response);

                        Parent.NavigateRefresh();
                        return true;
                    }
                }
            } catch (Exception ex) {
                LogException(ex);
            }
            return false;
        }

        /// <summary>
        /// Searches only for search items; the Folder entry of the search parameters supplies the
        /// folder to search in, and the drive root is used when that entry is missing.
        /// </summary>
        public async Task<List<IBrowseObjectBase>> SearchAsync(IBrowseObjectBase browse_item) {
            List<IBrowseObjectBase> values = null;
            try {
                switch (browse_item) {
                    case ViewerItemSearch<GoogleDriveObjectTypes> search: {
                        var search_term = search.BaseObject;

                        search_term.SearchParameters.TryGetValue(GoogleDriveObjectTypes.Folder, out var parameter);
                        var folder_type_id = parameter?.ContextId ?? DEFAULT_ID;
                        // The search context picks the client call: documents or folders, folders
                        // only, or documents only; any other context leaves the result null.
                        switch (search_term.Context) {
                            case GoogleDriveObjectTypes.DocumentOrFolder: {
                                    var result = await Client.SearchAsync(search_term.SearchTerm, folder_type_id).ConfigureAwait(false);
                                    ThrowIfFailed(result);
                                    values = result.Value.Select(x => FromObject(x)).ToList();
                                    break;
                                }
                            case GoogleDriveObjectTypes.Folder: {
                                    var result = await Client.SearchFoldersAsync(search_term.SearchTerm, folder_type_id).ConfigureAwait(false);
                                    ThrowIfFailed(result);
                                    values = result.Value.Select(x => FromObject(x)).ToList();
                                    break;
                                }
                            case GoogleDriveObjectTypes.Document: {
                                    var result = await Client.SearchDocumentsAsync(search_term.SearchTerm, folder_type_id).ConfigureAwait(false);
                                    ThrowIfFailed(result);
                                    values = result.Value.Select(x => FromObject(x)).ToList();
                                    break;
                                }
                        }
                        break;
                    }
                }
            } catch (Exception ex) {
                LogException(ex);
            }

            return values;
        }

        /// <summary>
        /// The presenter's permitted selection overrides the requested context when it is one of
        /// the three known values; e.g. a Document request in a window that permits only Folder
        /// returns Folder. Otherwise the item's own context is returned.
        /// </summary>
        public async Task<Enum> GetSearchContextAsync(SearchParameter context_item) {
            var context = (GoogleDriveObjectTypes)context_item.Context;
            switch (Parent.PermittedSelection) {
                case GoogleDriveObjectTypes.DocumentOrFolder:
                    context = GoogleDriveObjectTypes.DocumentOrFolder;
                    break;
                case GoogleDriveObjectTypes.Folder:
                    context = GoogleDriveObjectTypes.Folder;
                    break;
                case GoogleDriveObjectTypes.Document:
                    context = GoogleDriveObjectTypes.Document;
                    break;
            }
            return context;
        }
    }
}
