
namespace PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms
{
    /// <summary>The type, catalogue or field picked in the document type browse form.</summary>
    internal record DocTypeBrowseSelection(string Id, string Name);
}
