
namespace PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms
{
    /// <summary>The folder or file picked in the folder browse form.</summary>
    internal record FolderBrowseSelection(string Id, string Name);
}
