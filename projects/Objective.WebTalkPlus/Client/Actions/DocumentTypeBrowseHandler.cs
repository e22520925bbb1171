/*
 * Opens the document-type browse dialog. It copies the caller's browse settings into form
 * settings, fixes the browse mode to document types, and hands off to the shared helper, which
 * returns the dialog outcome and the selected value.
 */
using PriraTor.Connectors.ObjectiveWebTalkPlus.Common;
using PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms.Settings;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions.Download;
using PriraTor.ObjectiveEcmApi;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Client.Actions
{
    internal class DocumentTypeBrowseHandler : IDocumentTypeBrowseHandler
    {
        public (ActionResult DialogResult, string DialogResultValue) ShowDialog(IContext context, EcmHttpClient client, DocumentTypeBrowseSettings browse_settings)
        {
            var form_settings = new DocTypeBrowseFormSettings
            {
                BrowseMode = DocumentTypeBrowseModes.DocumentTypes,
                ExpandTopLevelNodes = browse_settings.ExpandTopLevelNodes,
                FormPosition = browse_settings.FormPosition,
                RootObjectTypes = browse_settings.RootObjectTypes
            };
            // Because the value is requested as an object-id-and-name string, DialogResultValue
            // comes back in that form.
            return ObjectiveHelper.ShowDocumentTypesForm(context, client, form_settings, ReturnValueTypeEnum.ObjectIdNameString);
        }

    }
}
