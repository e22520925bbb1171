namespace PriraTor.Connectors.MelriDex.Library
{
    /// <summary>
    ///     A set of constants that reflect the MelriDex server.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        ///     The no retention setting.
        /// </summary>
        public const int IX_DOCUMENT_RETENTION_NONE = 0;

        /// <summary>
        ///     The forever retention setting.
        /// </summary>
        public const int IX_DOCUMENT_RETENTION_FOREVER = 1;

        /// <summary>
        ///     The until specified date retention setting.
        /// </summary>
        public const int IX_DOCUMENT_RETENTION_SPECIFIED = 2;

        /// <summary>
        ///     A string that identifies the no retention setting.
        /// </summary>
        public const string IX_DOCUMENT_RETENTION_STRING_NONE = "No Retention";

        /// <summary>
        ///     A string that identifies the retain forever retention setting.
        /// </summary>
        public const string IX_DOCUMENT_RETENTION_STRING_FOREVER = "Forever";

        /// <summary>
        ///     A string that identifies the retain until specified date retention setting.
        /// </summary>
        public const string IX_DOCUMENT_RETENTION_STRING_SPECIFIED = "Until Specified Date";

        /// <summary>
        ///     The name of the NAPIER_KEYWORDS property set.
        /// </summary>
        public const string NAPIER_PDF_KEYWORDS_PROPERTY_SET_NAME = "NAPIER_KEYWORDS";

        /// <summary>
        ///     The directory separators.
        /// </summary>
        public static readonly char[] PATH_SEPARATORS = { '\\', '/' };
    }
}
