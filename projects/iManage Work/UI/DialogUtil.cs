/*
 * Opens modal search and browse dialogs through DialogHelper.ShowDialog, owned by
 * context.OwnerWindow, and reads the user's choice back from the window or presenter after the
 * dialog closes. Browse results are matched by viewer-item type and returned either as model
 * objects, with shortcuts resolved to their Target, or as Id strings; ReturnFormatter reduces a
 * model to its Id. AppendOrOverwriteFieldValue merges a picked value into a field's display values
 * and asks the user first when multi-select allows an existing value to be kept. Three
 * SearchWindowBase subclasses each turn the search text into a query for the REST client and
 * define two grid columns, and BrowseTypes supplies a default set of browse object definitions.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Tools;

using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;

using PriraTor.Connectors.iManageWork.Library;
using PriraTor.Connectors.iManageWork.Library.Models;
using PriraTor.Connectors.iManageWork.Library.QueryParams;

namespace PriraTor.Connectors.iManageWork.UI
{
    internal static partial class DialogUtil
    {
        /// <summary>
        /// Returns the dialog result unchanged and hands back the window's SelectedItem through
        /// value_out. A selected item that is not a TReturnType makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public static bool? ShowSearchWindow<TSearchWindow, TReturnType>(TSearchWindow search_window, IContext context, ISetting position, out TReturnType value_out) where TSearchWindow : SearchWindowBase
        {
            var result = DialogHelper.ShowDialog(context, search_window, position, context.OwnerWindow);

            // Read after the dialog closes whatever the result, so a cancelled or closed dialog
            // still yields whatever SelectedItem holds at that moment, often nothing.
            value_out = (TReturnType)search_window.SelectedItem;

            return result;
        }

        /// <summary>
        /// Returns null unless the dialog returns true and the selection is one of the five
        /// viewer-item types below. Root and custom items return their BaseObject as is; workspace,
        /// folder and document items go through the local converters so a shortcut yields its
        /// Target rather than itself.
        /// </summary>
        public static TReturnType ShowBrowseWindow<TBrowseWindowPresenter, TReturnType>(TBrowseWindowPresenter browse_window_presenter, IContext context, ISetting position) where TBrowseWindowPresenter : BrowseWindowPresenter where TReturnType : class
        {
            // Returns a Workspace unchanged, a WorkspaceShortcut's Target, and null for anything
            // else; that null then casts to a null TReturnType because TReturnType is constrained
            // to a class.
            object ConvertWorkspace(object base_object)
            {
                switch (base_object)
                {
                    case Workspace _workspace:
                        {
                            return _workspace;
                        }
                    case WorkspaceShortcut _workspace_shortcut:
                        {
                            return _workspace_shortcut.Target;
                        }
                    default:
                        {
                            // fail
                            break;
                        }
                }

                return null;
            }

            // Same rule as ConvertWorkspace for Folder and FolderShortcut.
            object ConvertFolder(object base_object)
            {
                switch (base_object)
                {
                    case Folder _folder:
                        {
                            return _folder;
                        }
                    case FolderShortcut _folder_shortcut:
                        {
                            return _folder_shortcut.Target;
                        }
                    default:
                        {
                            // fail
                            break;
                        }
                }

                return null;
            }

            // Same rule as ConvertWorkspace for Document and DocumentShortcut.
            object ConvertDocument(object base_object)
            {
                switch (base_object)
                {
                    case Document _document:
                        {
                            return _document;
                        }
                    case DocumentShortcut _document_shortcut:
                        {
                            return _document_shortcut.Target;
                        }
                    default:
                        {
                            // fail
                            break;
                        }
                }

                return null;
            }

            var result =  DialogHelper.ShowDialog(context, browse_window_presenter.View, position, context.OwnerWindow);

            if (result == true)
            {
                // A null SelectedItem passes this cast, reaches the default case and the method
                // returns null; a non-null selection that is not a ViewerItem throws
                // InvalidCastException here.
                var viewer_item = (ViewerItem)browse_window_presenter.SelectedItem;

                switch (viewer_item)
                {
                    case iManageViewerItemRoot _root:
                        {
                            // This cast throws InvalidCastException when the picked object's type
                            // does not match TReturnType, for example when a Folder is requested
                            // but a document was chosen.
                            return (TReturnType)(_root.BaseObject);
                        }
                    case iManageViewerItemCustom _custom:
                        {
                            return (TReturnType)(_custom.BaseObject);
                        }
                    case iManageViewerItemWorkspace _workspace:
                        {
                            return (TReturnType)(ConvertWorkspace(_workspace.BaseObject));
                        }
                    case iManageViewerItemFolder _folder:
                        {
                            return (TReturnType)(ConvertFolder(_folder.BaseObject));
                        }
                    case iManageViewerItemDocument _document:
                        {
                            return (TReturnType)(ConvertDocument(_document.BaseObject));
                        }
                    default:
                        {
                            // do nothing
                            break;
                        }
                }
            }

            return null;
        }

        /// <summary>
        /// Follows the same selection rules as ShowBrowseWindow but returns the dialog result and
        /// passes out the Id read from the viewer item itself, not from its BaseObject, so no
        /// shortcut is resolved here.
        /// </summary>
        public static bool? ShowBrowseWindowForId<TBrowseWindowPresenter>(TBrowseWindowPresenter browse_window_presenter, IContext context, ISetting position, out string value_out) where TBrowseWindowPresenter : BrowseWindowPresenter
        {
            var result = DialogHelper.ShowDialog(context, browse_window_presenter.View, position, context.OwnerWindow);

            // Cleared before the result check so that a cancel, a close, or an unrecognised item
            // type all leave value_out as null.
            value_out = null;

            if (result == true)
            {
                var viewer_item = browse_window_presenter.SelectedItem;

                switch (viewer_item)
                {
                    case iManageViewerItemRoot _root:
                        {
                            value_out = _root.Id;
                            break;
                        }
                    case iManageViewerItemCustom _custom:
                        {
                            value_out = _custom.Id;
                            break;
                        }
                    case iManageViewerItemWorkspace _workspace:
                        {
                            value_out = _workspace.Id;
                            break;
                        }
                    case iManageViewerItemFolder _folder:
                        {
                            value_out = _folder.Id;
                            break;
                        }
                    case iManageViewerItemDocument _document:
                        {
                            value_out = _document.Id;
                            break;
                        }
                    default:
                        {
                            // do nothing
                            break;
                        }
                }
            }

            return result;
        }

        /// <summary>
        /// Each overload returns the model's Id, and null when the model itself is null. The
        /// overload is picked from the argument's compile-time type.
        /// </summary>
        public static class ReturnFormatter
        {
            //
            // base object formatters
            //
            public static string Format(Class value)
            {
                return value?.Id;
            }

            public static string Format(User value)
            {
                return value?.Id;
            }

            public static string Format(Custom value)
            {
                return value?.Id;
            }

            public static string Format(Folder value)
            {
                return value?.Id;
            }

            public static string Format(Document value)
            {
                return value?.Id;
            }
        }

        /// <summary>
        /// Only display_values[0] is ever treated as the current value. The prompt is shown only
        /// when multi-select is allowed and that first entry is non-empty; in every other case the
        /// list is replaced outright. GENERAL_CANCEL is returned only when the user declines the
        /// prompt, and then the list is left untouched.
        /// </summary>
        public static ActionResult AppendOrOverwriteFieldValue(IContext context, List<string> display_values, string new_value, string delimiter, bool allow_multi_select)
        {
            if (allow_multi_select && display_values.Any() && (!string.IsNullOrEmpty(display_values[0])))
            {
                var buttons = new List<CustomMessageBoxButton>();

                buttons.Add(new CustomMessageBoxButton("&Append To", "", true));
                buttons.Add(new CustomMessageBoxButton("&Overwrite", "", true));
                buttons.Add(new CustomMessageBoxButton("&Cancel", "", true));

                // The switch below treats the returned value as the index of the clicked button in
                // the order added: 0 for Append To, 1 for Overwrite, and any other value,
                // including Cancel, cancels.
                var result = context.FormTools.ShowCustomMessageBox("", "Existing value detected", buttons, CustomMessageBoxIcons.Question, 0, 2, context.OwnerWindow);

                switch (result)
                {
                    case 0:
                        {
                            // Example: with display_values ["A"], new_value "B" and delimiter ";",
                            // Append To leaves ["A;B"] while Overwrite leaves ["B"]. Any entries
                            // after the first stay as they were.
                            display_values[0] = display_values[0] + delimiter + new_value;
                            break;
                        }
                    case 1:
                        {
                            display_values[0] = new_value;
                            break;
                        }
                    default:
                        {
                            return ActionResult.GENERAL_CANCEL;
                        }
                }
            }
            else
            {
                // Reached for single-select, an empty list or an empty first entry. Every existing
                // entry is discarded, so the list always ends with exactly one item.
                display_values.Clear();
                display_values.Add(new_value);
            }

            return ActionResult.GENERAL_SUCCESS;
        }
    }

    /// <summary>
    /// Looks up documents whose name matches the typed text, capped at MaxSearchResults, and lists
    /// them by Name and Id.
    /// </summary>
    internal class DocumentsSearchWindow : SearchWindowBase
    {
        public DocumentsSearchWindow(IContext context, IRestClient client, bool auto_search = false, int max_results = 0) : base(context, client, auto_search, max_results)
        {
            Title = "PriraTor - iManage Work Document Lookup";
        }

        /// <summary>
        /// The list in response.Data is returned directly as the grid rows; IList of a model type
        /// converts to IEnumerable&lt;object&gt; by covariance. ConfigureAwait(false) lets the
        /// continuation run off the UI thread, which is acceptable because nothing after the await
        /// touches UI.
        /// </summary>
        protected override async System.Threading.Tasks.Task<IEnumerable<object>> OnSearchAsync(string search_text, System.Threading.CancellationToken cancellation_token)
        {
            // result
            var response = await SearchDocumentsAsync(search_text).ConfigureAwait(false);

            return response.Data;
        }

        /// <summary>
        /// Virtual, so a subclass can change how the query is built or which client call is made
        /// without altering OnSearchAsync.
        /// </summary>
        protected virtual System.Threading.Tasks.Task<ApiResponse<IList<Document>>> SearchDocumentsAsync(string search_text)
        {
            var query_params = new DocumentsQueryParams()
            {
                Name = search_text,
                Limit = MaxSearchResults
            };

            return Client.SearchDocumentsAsync(query_params);
        }

        protected override void SetupColumnBindings(System.Collections.ObjectModel.ObservableCollection<DataGridColumn> columns)
        {
            // Both columns use a star width of 1.0, so they split the spare width equally;
            // MinWidth keeps each readable when the window is narrow.
            columns.Add(new DataGridTextColumn() { Header = "Name", Binding = new Binding("Name"), Width = new DataGridLength(1.0, DataGridLengthUnitType.Star), MinWidth = 100 });
            columns.Add(new DataGridTextColumn() { Header = "Id", Binding = new Binding("Id"), Width = new DataGridLength(1.0, DataGridLengthUnitType.Star), MinWidth = 60 });
        }
    }

    /// <summary>
    /// Like DocumentsSearchWindow but searches folders, passing the root_folder given at
    /// construction with every request.
    /// </summary>
    internal class FoldersSearchWindow : SearchWindowBase
    {
        private string _rootFolder { get; set; }
        public FoldersSearchWindow(IContext context, IRestClient client, bool auto_search = false, int max_results = 0, string root_folder = "") : base(context, client, auto_search, max_results)
        {
            Title = "PriraTor - iManage Work Folder Lookup";

            // Kept unchanged for the window's lifetime and sent with each search; it is an empty
            // string when no root_folder is given.
            _rootFolder = root_folder;
        }

        protected override async System.Threading.Tasks.Task<IEnumerable<object>> OnSearchAsync(string search_text, System.Threading.CancellationToken cancellation_token)
        {
            // result
            var response = await SearchFoldersAsync(search_text).ConfigureAwait(false);

            return response.Data;
        }

        protected virtual System.Threading.Tasks.Task<ApiResponse<IList<Folder>>> SearchFoldersAsync(string search_text)
        {
            var query_params = new FoldersQueryParams()
            {
                Name = search_text,
                Limit = MaxSearchResults
            };

            return Client.SearchFoldersAsync(query_params, _rootFolder);
        }

        protected override void SetupColumnBindings(System.Collections.ObjectModel.ObservableCollection<DataGridColumn> columns)
        {
            columns.Add(new DataGridTextColumn() { Header = "Name", Binding = new Binding("Name"), Width = new DataGridLength(1.0, DataGridLengthUnitType.Star), MinWidth = 100 });
            columns.Add(new DataGridTextColumn() { Header = "Id", Binding = new Binding("Id"), Width = new DataGridLength(1.0, DataGridLengthUnitType.Star), MinWidth = 60 });
        }
    }

    /// <summary>
    /// Searches the custom attribute list chosen by CustomNumber, passing ParentCustomAlias with
    /// each request; both are public and can be changed before a search runs.
    /// </summary>
    internal class CustomsSearchWindow : SearchWindowBase
    {
        public int CustomNumber { get; set; }
        public string ParentCustomAlias { get; set; }

        public CustomsSearchWindow(IContext context, IRestClient client, int custom_number, string parent_custom_alias = "", bool auto_search = false, int max_results = 0) : base(context, client, auto_search, max_results)
        {
            Title = "PriraTor - iManage Work Custom Attribute Lookup";

            CustomNumber = custom_number;
            ParentCustomAlias = parent_custom_alias;
        }

        protected override async System.Threading.Tasks.Task<IEnumerable<object>> OnSearchAsync(string search_text, System.Threading.CancellationToken cancellation_token)
        {
            // result
            var response = await SearchCustomsAsync(search_text).ConfigureAwait(false);

            return response.Data;
        }

        /// <summary>
        /// Unlike the other search windows, this builder is not virtual and fills Query rather than
        /// Name with the typed text.
        /// </summary>
        protected System.Threading.Tasks.Task<ApiResponse<IList<Library.Models.Custom>>> SearchCustomsAsync(string search_text)
        {
            var query_params = new CustomsQueryParams()
            {
                Query = search_text,
                Limit = MaxSearchResults
            };

            // CustomNumber and ParentCustomAlias are read when the search runs, so changes made
            // after construction take effect on the next search.
            return Client.SearchCustomAttributesAsync(CustomNumber, query_params, ParentCustomAlias);
        }

        protected override void SetupColumnBindings(System.Collections.ObjectModel.ObservableCollection<DataGridColumn> columns)
        {
            // Id comes first here and Description second, unlike the Name and Id columns of the
            // other two windows.
            columns.Add(new DataGridTextColumn() { Header = "Id", Binding = new Binding("Id"), Width = new DataGridLength(1.0, DataGridLengthUnitType.Star), MinWidth = 100 });
            columns.Add(new DataGridTextColumn() { Header = "Description", Binding = new Binding("Description"), Width = new DataGridLength(1.0, DataGridLengthUnitType.Star), MinWidth = 60 });
        }
    }

    /// <summary>
    /// Holds the browse object definitions handed to the base collection, falling back to a fixed
    /// default list when none are given.
    /// </summary>
    public class BrowseTypes : PriraTor.Connectors.Sdk.UI.Shared.Common.BrowseObjectDefinitions
    {
        public BrowseTypes(params PriraTor.Connectors.Sdk.UI.Shared.Common.BrowseObjectDefinition[] args) : base(args)
        {
            // Definitions passed by the caller go to the base constructor; the default list is
            // added only when the call passes no arguments at all.
            if (!args.Any())
            {
                this.Add(ROOT);
                this.Add(FOLDER);
                this.Add(DOCUMENT);

                // define custom browsing
                this.Add(ROOT);
                this.Add(ROOT_RECENT_CLIENTS);
                this.Add(ROOT_RECENT_MATTERS);
                this.Add(ROOT_CLIENTS);
                this.Add(ROOT_MATTERS);
                this.Add(ROOT_FAVOURITES);

                this.Add(CUSTOM);
                this.Add(CLIENT);
                this.Add(MATTER);
                this.Add(WORKSPACE);
                this.Add(FOLDER);
                this.Add(DOCUMENT);
            }
        }

        /// <summary>
        /// Each definition is built once as a static readonly field and shared by every BrowseTypes
        /// instance; the constructor adds these same instances.
        /// </summary>
        public static readonly PriraTor.Connectors.Sdk.UI.Shared.Common.BrowseObjectDefinition ROOT = new PriraTor.Connectors.Sdk.UI.Shared.Common.BrowseObjectDefinition("Root");

        public static readonly PriraTor.Connectors.Sdk.UI.Shared.Common.BrowseObjectDefinition ROOT_RECENT_CLIENTS = new PriraTor.Connectors.Sdk.UI.Shared.Common.BrowseObjectDefinition("Recent Clients");
        public static readonly PriraTor.Connectors.Sdk.UI.Shared.Common.BrowseObjectDefinition ROOT_RECENT_MATTERS = new PriraTor.Connectors.Sdk.UI.Shared.Common.BrowseObjectDefinition("Recent Matters");

        public static readonly PriraTor.Connectors.Sdk.UI.Shared.Common.BrowseObjectDefinition ROOT_CLIENTS = new PriraTor.Connectors.Sdk.UI.Shared.Common.BrowseObjectDefinition("Clients");
        public static readonly PriraTor.Connectors.Sdk.UI.Shared.Common.BrowseObjectDefinition ROOT_MATTERS = new PriraTor.Connectors.Sdk.UI.Shared.Common.BrowseObjectDefinition("Matters");
        public static readonly PriraTor.Connectors.Sdk.UI.Shared.Common.BrowseObjectDefinition ROOT_FAVOURITES = new PriraTor.Connectors.Sdk.UI.Shared.Common.BrowseObjectDefinition("Favourites");

        public static readonly PriraTor.Connectors.Sdk.UI.Shared.Common.BrowseObjectDefinition CUSTOM = new PriraTor.Connectors.Sdk.UI.Shared.Common.BrowseObjectDefinition("Custom");
        public static readonly PriraTor.Connectors.Sdk.UI.Shared.Common.BrowseObjectDefinition CLIENT = new PriraTor.Connectors.Sdk.UI.Shared.Common.BrowseObjectDefinition("Client");
        public static readonly PriraTor.Connectors.Sdk.UI.Shared.Common.BrowseObjectDefinition MATTER = new PriraTor.Connectors.Sdk.UI.Shared.Common.BrowseObjectDefinition("Matter");
        public static readonly PriraTor.Connectors.Sdk.UI.Shared.Common.BrowseObjectDefinition WORKSPACE = new PriraTor.Connectors.Sdk.UI.Shared.Common.BrowseObjectDefinition("Workspace");
        public static readonly PriraTor.Connectors.Sdk.UI.Shared.Common.BrowseObjectDefinition FOLDER = new PriraTor.Connectors.Sdk.UI.Shared.Common.BrowseObjectDefinition("Folder");
        public static readonly PriraTor.Connectors.Sdk.UI.Shared.Common.BrowseObjectDefinition DOCUMENT = new PriraTor.Connectors.Sdk.UI.Shared.Common.BrowseObjectDefinition("Document");
    }
}
