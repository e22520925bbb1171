/*
 * Folder variant of the shared browse action: it opens a browse window limited to folders,
 * starting at the configured start folder, and puts the handle of the picked folder into the
 * field.
 */
using System.Collections.Generic;
using PriraTor.Connectors.DocuShare.Flex.Library;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;


namespace PriraTor.Connectors.DocuShare.Flex.Client.Actions
{
    [ActionDescriptor("BrowseFolders", "Browse or search Folders", Description = "Browse or search for a Folder.")]
    class KfiBrowseFolderProvider : KfiBrowseBaseProvider, IKfiBrowse
    {
        public KfiBrowseFolderProvider(Connector connector) : base(connector)
        {
        }

        /// <summary>
        /// After a pick, display_values holds exactly one entry, the folder's handle. Any dialog
        /// result other than true is reported as UserCanceled, and display_values is left
        /// untouched.
        /// </summary>
        protected override ActionResult ShowWindow(IContext context, Settings settings, IFlexClient client, List<string> display_values, List<string> hidden_values)
        {
            var presenter = new BrowseWindowPresenter(new UI.FlexBrowseWindowMediator(client, UI.BrowseTypes.FOLDER), settings.RootFolder);
            context.LogDebugMessage(LogLevel.Detailed, "Showing Browse Form");
            if (UI.DialogUtil.ShowBrowseWindow(presenter, context, settings.FormPosition, out Library.Models.Folder folder) == true)
            {
                display_values.Clear();
                display_values.Add(folder.Handle);
                return ActionResult.Success;
            }

            return ActionResult.UserCanceled;
        }
    }
}
