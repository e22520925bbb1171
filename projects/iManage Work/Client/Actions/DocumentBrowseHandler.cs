/*
 * Shows a browse window limited to documents for the configured user, starting at the configured
 * root folder, and reports the picked document's Id.
 */
using System.Collections.Generic;
using PriraTor.Connectors.iManageWork.UI;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.iManageWork.RestApi;
using PriraTor.iManageWork.RestApi.Models;
using PriraTor.Integrations.UI.BrowseWindow;

namespace PriraTor.Connectors.iManageWork.Client.Actions
{
	internal class DocumentBrowseHandler : IBrowseHandler
	{
		public (ActionResult, string) ShowWindow(IContext context, BrowseDocumentOrFolderSettings browse_document_or_folder_settings, IRestClient client, System.Collections.Generic.List<string> display_values, System.Collections.Generic.List<string> hidden_values)
		{
			var mediator = new iManageBrowseWindowMediator(context, client, browse_document_or_folder_settings.UserId, new BrowseObjectDefinition[] { BrowseTypes.DOCUMENT });
			IShortcut result = DialogUtil.ShowBrowseWindow<iManageBrowseWindowMediator, IShortcut>(context, mediator, browse_document_or_folder_settings.RootFolder, browse_document_or_folder_settings.BrowseWindowSettings);
			// A null shortcut means no selection. display_values and hidden_values are not filled
			// here, so the caller must use the returned Id.
			if (result == null)
			{
				return (ActionResult.Cancel, null);
			}
			else
			{
				return (ActionResult.Success, result.Id);
			}
		}
	}
}
