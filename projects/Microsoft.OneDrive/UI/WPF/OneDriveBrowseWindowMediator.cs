/*
 * The browse window works through this mediator: GotoRootFolderAsync builds the path the window
 * opens at, and GetDataAsync lists the children of a folder the user opens. Each drive item goes
 * through Item, which wraps it as a OneDriveViewerItem and marks whether it may be picked. Client
 * failures surface as exceptions carrying the client's error text, which LogException shows to the
 * user. Context menus are always empty and back/forward changes are ignored, so the mediator keeps
 * no navigation state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.Microsoft.OneDrive.Common;
using PriraTor.Connectors.Microsoft.OneDrive.Library;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Integrations.UI.BrowseWindow;
using PriraTor.Integrations.UI.BrowseWindow.Presenters;
using PriraTor.Integrations.UI.BrowseWindow.ViewModels;
using DriveItem = Microsoft.Graph.DriveItem;

namespace PriraTor.Connectors.Microsoft.OneDrive.UI.WPF
{
    /// <summary>
    /// Feeds the browse window the signed-in user's drive from its root down; the kinds given may be selected.
    /// </summary>
    internal class OneDriveBrowseWindowMediator : IBrowseWindowBaseMediator
    {
        private readonly IContext _context;
        private readonly OneDriveClient _client;
        /// <summary>
        /// Kinds of item the user may pick; every other kind is still shown and folders still open.
        /// </summary>
        private readonly BrowseObjectDefinitions _permittedSelection;

        public OneDriveBrowseWindowMediator(IContext context, OneDriveClient client, params IBrowseObjectDefinition[] permitted_selection)
        {
            _context = context;
            _client = client;
            _permittedSelection = new BrowseObjectDefinitions(permitted_selection);
        }

        /// <summary>
        /// Set by AttachParent; nothing in this class reads it.
        /// </summary>
        public IBrowseWindowPresenter Parent { get; private set; }

        public string WindowTitle => "Microsoft OneDrive";

        public void AttachParent(IBrowseWindowPresenter parent)
        {
            Parent = parent;
        }

        /// <summary>
        /// The path from the drive's root to the item of the serialised id (the root alone without one); the window opens
        /// at its end.
        /// </summary>
        public async Task<List<IViewerItem>> GotoRootFolderAsync(string root_folder_id, CancellationToken cancellation_token = default)
        {
            // One request per item: the start item first, then one for each ancestor.
            var item = Value(await _client.GetFileAsync(root_folder_id, cancellation_token).ConfigureAwait(false));
            var path = new List<IViewerItem> { Item(item) };
            // Climbs parent references until the drive root (Root set) or an item with no parent
            // id, inserting each ancestor at the front so the list runs root-first. Example: a
            // file in folder B inside folder A gives [root, A, B, file] after four requests.
            while (item.Root == null && item.ParentReference?.Id != null)
            {
                // The parent's drive id is carried over, so the parent is looked up in its own
                // drive.
                var parent = new IdHandler { ItemId = item.ParentReference.Id, DriveId = item.ParentReference.DriveId };
                item = Value(await _client.GetFileAsync(IdHandler.Serialise(parent), cancellation_token).ConfigureAwait(false));
                path.Insert(0, Item(item));
            }
            return path;
        }

        public async Task<List<IViewerItem>> GetDataAsync(IViewerItem browse_item, CancellationToken cancellation_token = default)
        {
            // The cast relies on every viewer item having been made by Item around a DriveItem, as
            // DialogUtil also assumes.
            var item = (DriveItem)browse_item.BaseObject;
            return Value(await _client.GetChildrenAsync(item.Id, item.ParentReference?.DriveId, null, cancellation_token).ConfigureAwait(false)).Select(Item).ToList();
        }

        public void LogException(Exception ex)
        {
            _context.LogUserErrorMessage(ex.Message);
        }

        public List<IViewerContextMenuViewModel> GetViewerContextMenu(IViewerItem browse_item)
        {
            return new List<IViewerContextMenuViewModel>();
        }

        public List<IViewerContextMenuViewModel> GetViewerItemContextMenu(IViewerItem browse_item)
        {
            return new List<IViewerContextMenuViewModel>();
        }

        public void UpdateBackPermitted(bool permitted)
        {
        }

        public void UpdateForwardPermitted(bool permitted)
        {
        }

        private IViewerItem Item(DriveItem item)
        {
            var viewer_item = new OneDriveViewerItem(item);
            // Tag is set by the OneDriveViewerItem constructor from Root and Folder. With only
            // FOLDER permitted, documents are listed but cannot be picked.
            viewer_item.CanSelect = _permittedSelection.Contains(viewer_item.Tag);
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
