/*
 * Shows a folder-only Google Drive browse dialog for the browse action and returns the chosen
 * folder's Id through display_values. This override receives the settings and Drive client from
 * its caller and only handles the dialog and the result lists.
 */
using System.Collections.Generic;
using PriraTor.Connectors.Google.Drive.Library;
using PriraTor.Connectors.Google.Drive.UI;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Extensions;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;
using File = Google.Apis.Drive.v3.Data.File;

namespace PriraTor.Connectors.Google.Drive.Client.Actions
{
    [ActionDescriptor("BrowseFolders", "Browse or search Folders",
       Description = "Browse or search for a Folder.")]
    internal class KfiBrowseFolderProvider : KfiBrowseBaseProvider, IKfiBrowse
    {
        public KfiBrowseFolderProvider(Connector connector) : base(connector)
        {
        }

        /// <summary>
        /// Returns Success only when the dialog is confirmed. In that case display_values is
        /// cleared so it holds exactly the selected Id, and hidden_values is left untouched. Any
        /// other dialog result returns Failure with both lists unchanged.
        /// </summary>
        protected override ActionResult ShowWindow(IContext context, Settings settings, 
                                        IDriveClient client,
                                        List<string> display_values, List<string> hidden_values)
        {
            // The dialog opens at settings.RootFolder and lists folders only.
            BrowseWindowPresenter browse_window_presenter = new BrowseWindowPresenter(
                new GoogleDriveBrowseWindowMediator(client,
                    BrowseTypes.FOLDER), settings.RootFolder);

            File selected_object = null;

            context.LogDebugMessage(LogLevel.MostVerbose, "Showing Browse Form");
            var browse_result = DialogUtil.ShowBrowseWindow(browse_window_presenter, context, settings.FormPosition, out selected_object);

            if (browse_result == true)
            {
                display_values.Clear();
                display_values.Add(selected_object.Id);
                
                return ActionResult.Success;
            }
            return ActionResult.Failure;
        }



    }
}
