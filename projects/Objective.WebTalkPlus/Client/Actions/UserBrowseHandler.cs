/*
 * Opens the shared group and user browse form limited to users, passing the caller's position and
 * parent group, and returns its action result with the selection as an object ID and name string.
 */
using PriraTor.Connectors.Sdk.Client;
using PriraTor.ObjectiveEcmApi;
using PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms.Settings;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Client.Actions
{
    internal class UserBrowseHandler : IMemberBrowseHandler
    {
        /// <inheritdoc />
        public (ActionResult action_result, string value) ShowDialog(IContext context, EcmHttpClient client, MemberBrowseSettings browse_settings)
        {
            var form_settings = new UI.Forms.Settings.GroupUserBrowseFormSettings()
            {
                BrowseMode = UI.Forms.Settings.GroupUserBrowseModeEnum.UsersOnly,
                FormPosition = browse_settings.FormPosition,
                ParentGroupId = browse_settings.ParentGroupId
            };

            // The helper's result tuple is returned unchanged.
            return Common.ObjectiveHelper.ShowObjectiveGroupUserBrowseForm(context, client, form_settings,
                Common.ReturnValueTypeEnum.ObjectIdNameString);
        }
    }
}
