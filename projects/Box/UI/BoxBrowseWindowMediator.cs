/*
 * Supplies the browse window with Box content. It builds the path the window opens at, lists a
 * folder's children when the window opens it, and offers a refresh menu. Each Box item is wrapped
 * by Item, which decides from the permitted kinds given at construction whether the item may be
 * selected. Client failures are thrown by Value and reach the user as an error message through
 * LogException. Parent must be attached before the refresh command runs, because the command calls
 * through it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Box.V2.Models;
using PriraTor.Connectors.Box.Library;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Integrations.UI.BrowseWindow;
using PriraTor.Integrations.UI.BrowseWindow.Presenters;
using PriraTor.Integrations.UI.BrowseWindow.ViewModels;
using PriraTor.Integrations.UI.Wpf.BrowseWindow.ViewModels;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Connectors.Box.UI
{
    /// <summary>
    /// Feeds the browse window Box's folders from the root ("All Files") down; the kinds given may be selected (the
    /// root counts as a folder).
    /// </summary>
    internal class BoxBrowseWindowMediator : IBrowseWindowBaseMediator
    {
        private readonly IContext _context;
        private readonly IBoxClient _client;
        /// <summary>
        /// Built once from the kinds passed in; an empty list makes nothing selectable.
        /// </summary>
        private readonly BrowseObjectDefinitions _permittedSelection;

        public BoxBrowseWindowMediator(IContext context, IBoxClient client, params IBrowseObjectDefinition[] permitted_selection)
        {
            _context = context;
            _client = client;
            _permittedSelection = new BrowseObjectDefinitions(permitted_selection);
        }

        public IBrowseWindowPresenter Parent { get; private set; }

        public string WindowTitle => "Box";

        public void AttachParent(IBrowseWindowPresenter parent)
        {
            Parent = parent;
        }

        /// <summary>
        /// The path from the root to the folder root_folder_id (the root alone without one); the window opens at its end.
        /// </summary>
        public async Task<List<IViewerItem>> GotoRootFolderAsync(string root_folder_id, CancellationToken cancellation_token = default)
        {
            // The root entry is built locally with Box's root id, without a request.
            var path = new List<IViewerItem> { Item(new BoxFolder { Id = BoxConstants.ROOT_ID, Name = "All Files" }) };
            if (string.IsNullOrEmpty(root_folder_id) || root_folder_id == BoxConstants.ROOT_ID)
            {
                return path;
            }

            // Value throws on failure, so the whole path fails rather than opening part of the
            // way.
            var folder = Value(await _client.GetFolderAsync(root_folder_id).ConfigureAwait(false));
            // The folder's path collection lists its ancestors from the root down. The root is
            // filtered out so that it is not listed twice; for example, folder C under A/B gives
            // All Files, A, B, C.
            path.AddRange((folder.PathCollection?.Entries ?? new List<BoxFolder>()).Where(x => x.Id != BoxConstants.ROOT_ID).Select(Item));
            path.Add(Item(folder));
            return path;
        }

        public async Task<List<IViewerItem>> GetDataAsync(IViewerItem browse_item, CancellationToken cancellation_token = default)
        {
            // Files and folders are both returned, and Item marks which of them can be selected.
            return Value(await _client.GetFolderChildrenAsync(browse_item.Id).ConfigureAwait(false)).Select(Item).ToList();
        }

        public void LogException(Exception ex)
        {
            _context.LogUserErrorMessage(ex.Message);
        }

        public List<IViewerContextMenuViewModel> GetViewerContextMenu(IViewerItem browse_item)
        {
            return new List<IViewerContextMenuViewModel>
            {
                new ViewerContextMenuViewModel { Name = "Refresh", ItemCommand = new DelegateCommand(() => Parent.NavigateRefresh()) }
            };
        }

        public List<IViewerContextMenuViewModel> GetViewerItemContextMenu(IViewerItem browse_item)
        {
            return new List<IViewerContextMenuViewModel>();
        }

        /// <summary>
        /// Ignored, because the mediator keeps no navigation state.
        /// </summary>
        public void UpdateBackPermitted(bool permitted)
        {
        }

        public void UpdateForwardPermitted(bool permitted)
        {
        }

        private IViewerItem Item(BoxItem item)
        {
            var viewer_item = new BoxViewerItem(item);
            // A root item is checked against FOLDER instead of its own ROOT tag. For example,
            // permitting only FOLDER makes the root and every folder selectable, but no document.
            viewer_item.CanSelect = _permittedSelection.Contains(viewer_item.Tag == BrowseTypes.ROOT ? BrowseTypes.FOLDER : viewer_item.Tag);
            return viewer_item;
        }

        /// <summary>
        /// The call's value; a failure is thrown for the window to report through LogException.
        /// </summary>
        private static T Value<T>(ClientResult<T> result)
        {
            return result.Success ? result.Value : throw new Exception(result.ErrorMessage);
        }
    }
}
