namespace PriraTor.Connectors.ObjectiveWebTalk.Library
{
    /// <summary>
    /// Server attribute names used to read document version details.
    /// </summary>
    internal static class DocumentAttributes
    {
        /// <summary>
        /// Current version number - idVersionCurrent
        /// </summary>
        public const string CurrentVersionNumber = "idVersionCurrent";

        /// <summary>
        /// Version label - textVersionLabel
        /// </summary>
        public const string VersionLabel = "textVersionLabel";

        /// <summary>
        /// Current version file type - typeFileVersCurr
        /// </summary>
        public const string CurrentVersionFileType = "typeFileVersCurr";

        /// <summary>
        /// File size in bytes - numBytesFile
        /// </summary>
        public const string FileSizeInBytes = "numBytesFile";
    }
}
