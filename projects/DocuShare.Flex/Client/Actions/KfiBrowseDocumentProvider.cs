/*
 * Document variant of the shared browse action: it opens a browse window limited to documents,
 * starting at the configured start folder, and puts the handle of the picked document into the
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
    [ActionDescriptor("BrowseDocuments", "Browse or search Documents", Description = "Browse or search for a Document.")]
    class KfiBrowseDocumentProvider : KfiBrowseBaseProvider, IKfiBrowse
    {
        public KfiBrowseDocumentProvider(Connector connector) : base(connector)
        {
        }

        /// <summary>
        /// After a pick, display_values holds exactly one entry, the document's handle. Any dialog
        /// result other than true is reported as UserCanceled, and display_values is left
        /// untouched.
        /// </summary>
        protected override ActionResult ShowWindow(IContext context, Settings settings, IFlexClient client, List<string> display_values, List<string> hidden_values)
        {
            var presenter = new BrowseWindowPresenter(new UI.FlexBrowseWindowMediator(client, UI.BrowseTypes.DOCUMENT), settings.RootFolder);
            context.LogDebugMessage(LogLevel.Detailed, "Showing Browse Form");
            if (UI.DialogUtil.ShowBrowseWindow(presenter, context, settings.FormPosition, out Library.Models.Document document) == true)
            {
                display_values.Clear();
                display_values.Add(document.Handle);
                return ActionResult.Success;
            }

            return ActionResult.UserCanceled;
        }
    }
}
