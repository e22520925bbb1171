/*
 * Init-only record holding a folder browse form's position, parent folder and display flags;
 * instances compare by value rather than reference.
 */
using PriraTor.Connectors.Sdk.UI;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms.Settings;

public record FolderBrowseFormSettings
{
    public WindowPosition FormPosition { get; init; }
    public string ParentFolderId { get; init; }
    public bool DisplayDocuments { get; init; }
    public bool ExpandSearchResults { get; init; }
    public bool AllowMultiSelect { get; init; }
}
