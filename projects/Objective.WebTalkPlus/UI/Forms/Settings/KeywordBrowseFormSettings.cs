/*
 * Internal init-only record storing a keyword browse form's position, keyword library id and
 * whether libraries are shown.
 */
using PriraTor.Connectors.Sdk.UI;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms.Settings;

internal record KeywordBrowseFormSettings
{
    public WindowPosition FormPosition { get; init; }
    public string KeywordLibraryId { get; init; }
    public bool ShowLibraries { get; init; }
}
