/*
 * Shows the document-type browse dialog in catalogue-type mode. ShowDialog copies the caller's
 * browse settings into dialog settings and returns the dialog's result and selected value as they
 * come.
 */
using PriraTor.ObjectiveEcmApi;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Common;
using PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms.Settings;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Client.Actions
{
	internal class CatalogueTypeBrowseHandler : IDocumentTypeBrowseHandler
	{
		public (ActionResult DialogResult, string DialogResultValue) ShowDialog(IContext context, EcmHttpClient client, DocumentTypeBrowseSettings browse_settings)
		{
			// Matches CatalogueFieldBrowseHandler except that BrowseMode is CatalogueTypes instead
			// of Fields.
			var form_settings = new DocTypeBrowseFormSettings
			{
				BrowseMode = DocumentTypeBrowseModes.CatalogueTypes,
				ExpandTopLevelNodes = browse_settings.ExpandTopLevelNodes,
				FormPosition = browse_settings.FormPosition,
				RootObjectTypes = browse_settings.RootObjectTypes
			};

			// The selected value is returned as ReturnValueTypeEnum.ObjectIdNameString, the same
			// form the field handler uses.
			return ObjectiveHelper.ShowDocumentTypesForm(context, client, form_settings, ReturnValueTypeEnum.ObjectIdNameString);
		}
	}
}
