/*
 * Adapts the mailbox client to the host's browse window. GotoRootFolderAsync builds the path the
 * window opens on, and GetDataAsync lists the child folders of an item the window expands. Each
 * folder is wrapped as an OutlookFolderViewerItem whose CanSelect comes from the permitted kinds.
 * Client results are unwrapped by Value, which turns a failed result into an exception carrying
 * its message, and LogException shows that message to the user. Context menus are always empty and
 * back/forward updates are ignored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Graph;
using PriraTor.Connectors.Microsoft.Office365.Outlook.ApiLibrary;
using PriraTor.Connectors.Microsoft.Office365.Outlook.Common;
using PriraTor.Connectors.Microsoft.Office365.Outlook.Library;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Integrations.UI.BrowseWindow;
using PriraTor.Integrations.UI.BrowseWindow.Presenters;
using PriraTor.Integrations.UI.BrowseWindow.ViewModels;

namespace PriraTor.Connectors.Microsoft.Office365.Outlook.UI
{
    /// <summary>
    /// Feeds the browse window a mailbox's folders from its root down; the kinds given may be selected.
    /// </summary>
    internal class OutlookFolderWindowMediator : IBrowseWindowBaseMediator
    {
        private readonly IContext _context;
        private readonly OutlookMailboxClient _client;
        /// <summary>
        /// Compared against each item's Tag (MAILBOX or FOLDER), so permitting only FOLDER leaves
        /// the mailbox root visible but unselectable.
        /// </summary>
        private readonly HashSet<IBrowseObjectDefinition> _permittedSelection;

        public OutlookFolderWindowMediator(IContext context, OutlookMailboxClient client, IEnumerable<IBrowseObjectDefinition> permitted_selection)
        {
            _context = context;
            _client = client;
            _permittedSelection = new HashSet<IBrowseObjectDefinition>(permitted_selection);
        }

        public IBrowseWindowPresenter Parent { get; private set; }

        public string WindowTitle => "Microsoft Office 365 Outlook";

        public void AttachParent(IBrowseWindowPresenter parent)
        {
            Parent = parent;
        }

        /// <summary>
        /// The path from the mailbox's root to the folder of the serialised identity (the root alone without one); the
        /// window opens at its end.
        /// </summary>
        public async Task<List<IViewerItem>> GotoRootFolderAsync(string root_folder_id, CancellationToken cancellation_token = default)
        {
            // The root is fetched by Graph's well-known folder name and marked as root, so it gets
            // the MAILBOX tag and the Root container type.
            var path = new List<IViewerItem> { Item(Value(await _client.GetMailboxFolderAsync("msgfolderroot", cancellation_token).ConfigureAwait(false)), true) };
            if (!string.IsNullOrEmpty(root_folder_id))
            {
                // The setting holds a serialised folder identity; only its Id is used here.
                var folder_id = new MailFolderIdentitySettingSerialiser().Deserialise(root_folder_id).Id;
                // The ancestors and the folder itself are appended after the root in the order the
                // client returns them, and none of them is marked as root.
                path.AddRange(Value(await _client.GetMailboxFolderAncestorsAndSelfAsync(folder_id, cancellation_token).ConfigureAwait(false)).Select(x => Item(x, false)));
            }
            return path;
        }

        public async Task<List<IViewerItem>> GetDataAsync(IViewerItem browse_item, CancellationToken cancellation_token = default)
        {
            // browse_item.Id is the folder id that OutlookFolderViewerItem copied from the folder,
            // so the children of any item can be listed, root included.
            return Value(await _client.GetMailboxFoldersAsync(browse_item.Id, cancellation_token).ConfigureAwait(false)).Select(x => Item(x, false)).ToList();
        }

        public void LogException(Exception ex)
        {
            // Only the message reaches the user; the exception itself is not logged here.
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

        private IViewerItem Item(MailFolder folder, bool is_root)
        {
            var item = new OutlookFolderViewerItem(folder, is_root);
            // Selection is decided per item from its tag at creation, so the permitted set can't
            // change an item already shown.
            item.CanSelect = _permittedSelection.Contains(item.Tag);
            return item;
        }

        /// <summary>
        /// The call's value; a failure is thrown for the window to report through LogException.
        /// </summary>
        private static T Value<T>(ClientResult<T> result)
        {
            // A failed result never yields a default value; it throws with the client's error
            // message instead.
            return result.Success ? result.Value : throw new Exception(result.ErrorMessage);
        }
    }
}
