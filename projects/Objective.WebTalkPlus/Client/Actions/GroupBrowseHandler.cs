/*
 * Opens the shared group/user browse form limited to groups only. It carries over the caller's
 * form position and parent group, and asks for object id and name string results. The helper's
 * result tuple is returned unchanged.
 */
using PriraTor.Connectors.ObjectiveWebTalkPlus.Common;
using PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms.Settings;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.ObjectiveEcmApi;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Client.Actions
{
    internal class GroupBrowseHandler : IMemberBrowseHandler
    {
        public (ActionResult action_result, string value) ShowDialog(IContext context,
            EcmHttpClient client, MemberBrowseSettings browse_settings)
        {
            // The form settings are rebuilt on each call, so only position and parent group pass
            // through from the caller's browse settings.
            var browse_form_settings = new GroupUserBrowseFormSettings
            {
                BrowseMode = GroupUserBrowseModeEnum.GroupsOnly,
                FormPosition = browse_settings.FormPosition,
                ParentGroupId = browse_settings.ParentGroupId
            };

            return ObjectiveHelper.ShowObjectiveGroupUserBrowseForm(context, client,
                                                                    browse_form_settings,
                                                                    ReturnValueTypeEnum
                                                                        .ObjectIdNameString);
        }
    }
}
