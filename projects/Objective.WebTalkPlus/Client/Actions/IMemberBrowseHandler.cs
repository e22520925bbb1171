/*
 * Shows a member browse dialog using an ECM client and MemberBrowseSettings, and returns the
 * action result and the chosen value as a string.
 */
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms.Settings;
using PriraTor.ObjectiveEcmApi;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Client.Actions
{
    internal interface IMemberBrowseHandler
    {
        (ActionResult action_result, string value) ShowDialog(IContext context, EcmHttpClient client, MemberBrowseSettings browse_settings);
    }
}
