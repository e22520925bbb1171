/*
 * Implements the document-picking KFI browse action on top of the shared base. ShowWindow opens a
 * document browser at the configured root folder and writes the chosen file's Id into the display
 * values.
 */
using System.Collections.Generic;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Dropbox.Library;
using PriraTor.Connectors.Dropbox.UI;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;
using File = Dropbox.Api.Files.FileMetadata;

namespace PriraTor.Connectors.Dropbox.Client.Actions
{
    [ActionDescriptor("BrowseDocuments", "Browse or search Documents", Description = "Browse for a Document")]
    class KfiBrowsesDocumentProvider : KfiBrowseBaseProvider, IKfiBrowse
    {
        public KfiBrowsesDocumentProvider(Connector connector) : base(connector) { }

        /// <summary>
        /// Returns Success after a file is chosen and ContinueProcessButNoActionFired otherwise.
        /// Only a true dialog result counts as a choice.
        /// </summary>
        protected override ActionResult ShowWindow(IContext context, Settings settings, IDropboxClient client, List<string> display_values, List<string> hidden_values)
        {
            var browse_window_presenter = new BrowseWindowPresenter(new DropboxBrowseWindowMediator(client, BrowseTypes.DOCUMENT), settings.RootFolder);
            File selected_file = null; 
            context.LogDebugMessage(LogLevel.Diagnostic, "Showing Browse Form");
            var result = DialogUtil.ShowBrowseWindow(browse_window_presenter, context, settings.FormPosition, out selected_file);
            if (result == true)
            {
                // Clearing first leaves exactly one entry, the file Id; hidden_values is left as
                // given, matching the base reporting no hidden data.
                display_values.Clear();
                display_values.Add(selected_file.Id);
                return ActionResult.Success;
            }
            return ActionResult.ContinueProcessButNoActionFired;
        }
    }
}
