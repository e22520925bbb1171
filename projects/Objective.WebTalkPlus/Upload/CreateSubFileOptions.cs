using PriraTor.ObjectiveEcmApi.Common;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Upload
{
    /// <summary>A sub file to find or create under the parent.</summary>
    internal class CreateSubFileOptions
    {
        public string TypeId { get; set; }
        public string FileName { get; set; }
        /// <summary>
        /// This and every property after it are null when the input string stops before its part.
        /// </summary>
        public string FileNumber { get; set; }
        public string HomeLocationId { get; set; }
        public string DisposalSchedule { get; set; }
        public string PrimaryKeyword { get; set; }
        /// <summary>
        /// The parser never sets this, so options it returns leave it null.
        /// </summary>
        public IReadOnlyList<CatalogueFieldValue> CatalogueFieldValues { get; set; }
    }
}
