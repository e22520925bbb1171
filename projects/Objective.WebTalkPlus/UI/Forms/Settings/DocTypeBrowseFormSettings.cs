/*
 * Immutable record of a document-type browse form's position, browse mode, root object types and
 * top-level expansion flag, compared by value.
 */
using PriraTor.Connectors.Sdk.UI;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms.Settings;

public record DocTypeBrowseFormSettings
{
    public WindowPosition FormPosition { get; init; }
    public DocumentTypeBrowseModes BrowseMode { get; init; }
    public string[] RootObjectTypes { get; init; }
    public bool ExpandTopLevelNodes { get; init; }
}
