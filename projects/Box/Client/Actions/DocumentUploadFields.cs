using PriraTor.Connectors.Box.Library;

namespace PriraTor.Connectors.Box.Client.Actions
{
    /// <summary>
    /// The upload's built-in field values; an empty value is null.
    /// </summary>
    internal record DocumentUploadFields
    {
        public ItemMoniker Folder { get; init; }
        public string SubFolderName { get; init; }
        public string Name { get; init; }
        public string MetadataType { get; init; }
    }
}
