/*
 * Shared constants: numeric retention codes 0 to 2, each paired by suffix with a display string,
 * and one further string constant.
 */
namespace DorsaRix.Interfaces {
    public static class Constants_Class
    {
        #region Constants

        public const int IX_DOCUMENT_RETENTION_NONE = 0;
        public const int IX_DOCUMENT_RETENTION_FOREVER = 1;
        public const int IX_DOCUMENT_RETENTION_SPECIFIED = 2;
        
        /// <summary>
        /// Display texts for the retention codes above, matched by the same NONE, FOREVER and
        /// SPECIFIED suffix.
        /// </summary>
        public const string IX_DOCUMENT_RETENTION_STRING_NONE = "No Retention";
        public const string IX_DOCUMENT_RETENTION_STRING_FOREVER = "Forever";
        public const string IX_DOCUMENT_RETENTION_STRING_SPECIFIED = "Until Specified Date";
        public const string ZENSATEC_PDF_KEYWORDS_PROPERTY_SET_NAME = "ZENSATEC_KEYWORDS";
        #endregion
    }
}
