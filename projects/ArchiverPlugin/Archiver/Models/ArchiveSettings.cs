namespace ArchiverPlugin.Archiver.Models
{
    /// <summary>
    /// The upload parameters an archive applies to a document; MaxArchiveSize is in MB, and 0 means no limit for both maxima.
    /// </summary>
    public class ArchiveSettings
    {
        public bool UseOriginalFilenames { get; set; }

        public bool? StoreIndexes { get; set; }

        public string CustomSearchPath { get; set; }

        public uint MaxArchiveSize { get; set; }

        public uint MaxFileCount { get; set; }
    }
}
