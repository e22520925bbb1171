/*
 * Provides the Browse or search Documents field action. The base class supplies the settings,
 * client creation and error handling. This class only opens a document browse window at the
 * configured start folder and returns the chosen file's Drive id as the field's display value.
 */
using PriraTor.Connectors.Google.Drive.Library;
using PriraTor.Connectors.Google.Drive.UI;
using PriraTor.Connectors.Sdk;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;
using System.Collections.Generic;
using GoogleDrive = Google.Apis.Drive;

namespace PriraTor.Connectors.Google.Drive.Client.Actions
{
    [ActionDescriptor("BrowseDocuments", "Browse or search Documents", Description = "Browse for a Document")]
    internal class KfiBrowsesDocumentProvider : KfiBrowseBaseProvider, IKfiBrowse
    {
        public KfiBrowsesDocumentProvider(Connector connector)
            : base(connector)
        {
        }

        protected override ActionResult ShowWindow(IContext context, Settings settings, IDriveClient client, List<string> display_values, List<string> hidden_values)
        {
            var pathPresenter = new BrowseWindowPresenter(new GoogleDriveBrowseWindowMediator(client, BrowseTypes.DOCUMENT), settings.RootFolder);

            GoogleDrive.v3.Data.File selected = null;

            context.LogDebugMessage(LogLevel.Verbose, "Showing Browse Form");

            if (DialogUtil.ShowBrowseWindow(pathPresenter, context, settings.FormPosition, out selected) == true)
            {
                // The old entries are cleared first, so the list ends with exactly the chosen
                // Drive id. hidden_values is left as it is, which matches FieldReturnsHiddenData
                // returning false.
                display_values.Clear();
                display_values.Add(selected.Id);
                return ActionResult.Success;
            }

            // A dismissed window leaves both lists as they were.
            return ActionResult.Cancel;

        }
    }
}
