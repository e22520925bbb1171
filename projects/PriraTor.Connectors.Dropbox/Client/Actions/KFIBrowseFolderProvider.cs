/*
 * Implements the folder browse action by overriding ShowWindow from KfiBrowseBaseProvider, which
 * supplies the loaded settings, the client and the value lists. It opens a folder-only Dropbox
 * picker starting at the configured root folder and returns the chosen folder.
 */
using Dropbox.Api.Files;
using PriraTor.Connectors.Dropbox.UI;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;
using PriraTor.Connectors.Sdk.UI.Shared.Common;

namespace PriraTor.Connectors.Dropbox.Client.Actions
{
    [ActionDescriptor("BrowseFolders", "Browse or search Folders", Description = "Browse or search for a Folder.")]
    internal class KfiBrowseFolderProvider : KfiBrowseBaseProvider, IKfiBrowse
    {
        public KfiBrowseFolderProvider(Connector connector)
            : base(connector)
        {
        }

        protected override ActionResult ShowWindow(IContext context, Settings settings, Library.IDropboxClient client, System.Collections.Generic.List<string> display_values, System.Collections.Generic.List<string> hidden_values)
        {
            var presenter = new BrowseWindowPresenter(new DropboxBrowseWindowMediator(client, new[] { BrowseTypes.FOLDER }), settings.RootFolder);
            FolderMetadata metadataList = null;
            context.LogDebugMessage(LogLevel.Debug, "Showing Browse Form");
            // Only a result of true counts as a pick; anything else returns Cancel and leaves both
            // lists untouched.
            var browse_result = DialogUtil.ShowBrowseWindow(presenter, context, settings.FormPosition, out metadataList);
            if (browse_result == true)
            {
                // The list is cleared first so the chosen folder's Id is its only entry;
                // hidden_values is never filled.
                display_values.Clear();
                display_values.Add(metadataList.Id);
                return ActionResult.Ok;
            }
            return ActionResult.Cancel;
        }
    }
}
