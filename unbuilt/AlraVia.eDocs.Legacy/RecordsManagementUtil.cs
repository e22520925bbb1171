namespace PriraTor.Connectors.AlraVia.eDocs.Legacy
{
    /// <summary>
    /// This disperses and holds standard utility functions 
    /// relating to records management
    /// </summary>
    public static class RecordsManagementUtil
    {
        /// <summary>
        /// Shared literal names used as search and column identifiers, kept here so every caller
        /// uses the same spelling.
        /// </summary>
        public const string RMSEARCH = "RMSEARCH";
        public const string PD_FILE_PART_PROF = "PD_FILE_PART_PROF";
        public const string PD_ACTIVE_STATUS = "PD_ACTIVE_STATUS";
        public const string PD_FILE_PART = "PD_FILE_PART";
        public const string PD_FILEPT_NO = "PD_FILEPT_NO";

        /// <summary>
        /// True if the supplied state is handled as identifying a closed File part.
        /// </summary>
        public static bool IsFilePartStatusClosed(string status)
        {
            // Null or any value other than "C" counts as not closed; the match ignores case using
            // the current culture, so both "c" and "C" are closed.
            return string.Equals(status, "C", System.StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
