
namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro
{
    /// <summary>A Ralrotro scanner batch as read from its type catalogue.</summary>
    internal class ScannerBatch : IObjectId
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public bool IsDisabled { get; set; }
        public string ManagedBy { get; set; }
        public string[] DocumentTypes { get; set; }
        public string[] AdditionalDocTypes { get; set; }
        public bool CanUserSee { get; set; }

        /// <summary>The batch's document types followed by its additional ones.</summary>
        public IEnumerable<string> AllDocumentTypeIds => (DocumentTypes ?? Array.Empty<string>()).Concat(AdditionalDocTypes ?? Array.Empty<string>());
    }
}
