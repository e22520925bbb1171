
namespace PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms.Settings
{
    public enum GroupUserBrowseModeEnum
    {
        GroupsAndUsers,
        GroupsOnly,
        UsersOnly
    }
}
