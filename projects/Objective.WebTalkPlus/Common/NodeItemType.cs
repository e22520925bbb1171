
namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Common
{
    /// <summary>The icon kinds of the browse trees' nodes.</summary>
    internal enum NodeItemType
    {
        Folder,
        File,
        Document,
        ElectronicObject,
        Catalogue,
        CatalogueField,
        Group,
        User,
        Keyword,
        KeywordLibrary,
        Location,
        Repository,
        Workflow
    }
}
