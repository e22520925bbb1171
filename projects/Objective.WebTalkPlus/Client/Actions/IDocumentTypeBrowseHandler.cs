/*
 * Shows a browse dialog using an ECM client and browse settings, and returns the dialog's result
 * and the chosen value.
 */
using PriraTor.Connectors.Sdk.Client;
using PriraTor.ObjectiveEcmApi;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Client.Actions
{
    internal interface IDocumentTypeBrowseHandler
    {
        (ActionResult DialogResult, string DialogResultValue) ShowDialog(IContext context, EcmHttpClient client, DocumentTypeBrowseSettings browse_settings);
    }
}
