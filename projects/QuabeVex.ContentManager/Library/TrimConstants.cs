namespace PriraTor.Connectors.QuabeVex.ContentManager.Library
{
    /// <summary>
    /// Defaults of the record search.
    /// </summary>
    internal static class TrimConstants
    {
        /// <summary>
        /// The clause that keeps records of every type.
        /// </summary>
        public const string DEFAULT_RECORD_SEARCH_TYPE_FILTER = "all";

        public const int DEFAULT_MAX_SEARCH_RESULTS = 200;
    }
}
