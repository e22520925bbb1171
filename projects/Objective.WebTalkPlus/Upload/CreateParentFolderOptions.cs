using PriraTor.ObjectiveEcmApi.Common;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Upload
{
    /// <summary>The parent folder to find by its search condition, or create with these values.</summary>
    internal record CreateParentFolderOptions
    {
        public string TypeId { get; set; }
        public string FolderName { get; set; }
        public SearchCondition SearchCondition { get; set; }
        public IReadOnlyList<CatalogueFieldValue> CatalogueFieldValues { get; set; }
    }
}
