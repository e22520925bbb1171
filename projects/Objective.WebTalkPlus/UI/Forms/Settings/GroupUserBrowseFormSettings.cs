/*
 * Init-only record carrying a group and user browse form's position, browse mode and parent group
 * id.
 */
using PriraTor.Connectors.Sdk.UI;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms.Settings;

public record GroupUserBrowseFormSettings
{
    public WindowPosition FormPosition { get; init; }
    public GroupUserBrowseModeEnum BrowseMode { get; init; }
    public string ParentGroupId { get; init; }
}
