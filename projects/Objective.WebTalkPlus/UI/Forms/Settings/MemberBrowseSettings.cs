using PriraTor.Connectors.Sdk.UI;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms.Settings;

/// <summary>
/// Settings record for member browsing; init-only, so set when created.
/// </summary>
internal record MemberBrowseSettings
{
    /// <summary>
    /// Applicable for browse form
    /// </summary>
    public WindowPosition FormPosition { get; init; } = default!;

    /// <summary>
    /// ParentGroup in which to browse. Empty/null is 'Everyone'
    /// </summary>
    public string ParentGroupId { get; init; }
}
