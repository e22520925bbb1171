using PriraTor.ObjectiveEcmApi.Common;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Upload
{
    /// <summary>A sub folder to find or create under the parent.</summary>
    internal class CreateSubFolderOptions
    {
        public string TypeId { get; set; }
        public string FolderName { get; set; }
        public IReadOnlyList<CatalogueFieldValue> CatalogueFieldValues { get; set; }
    }
}
