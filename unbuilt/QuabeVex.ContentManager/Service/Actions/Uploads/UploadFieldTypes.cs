/*
 * Defines the type names a mapped upload field can select, both as single constants and as grouped
 * arrays. UploadHelper switches on the constants, while the upload provider gives the arrays to
 * fields as their allowed types. The array entries are separate literals, so changing a constant
 * leaves them unchanged.
 */
namespace PriraTor.Connectors.QuabeVex.ContentManager.Service.Actions.Uploads
{
    public static class UploadFieldTypes
    {
        // field types
        public const string BOOLEAN_FIELD_TYPE = "Boolean";
        public const string DATE_FIELD_TYPE = "Date";
        public const string DATE_TIME_FIELD_TYPE = "DateTime";
        public const string DECIMAL_FIELD_TYPE = "Decimal";
        public const string INTEGER_FIELD_TYPE = "Integer";
        public const string LONG_FIELD_TYPE = "Long";
        public const string RECORD_NUMBER_FIELD_TYPE = "Record Number";
        public const string RECORD_URI_FIELD_TYPE = "Record Uri";
        public const string STRING_FIELD_TYPE = "String";

        // Spatial
        public const string LOCATION_TYPE = "Location";

        // lists
        public static readonly string[] ALL_FIELD_TYPES =
        [
            "Boolean",
            "Date",
            "DateTime",
            "Decimal",
            "Integer",
            "Location",
            "Long",
            "Record Number",
            "Record Uri",
            "String",
        ];

        public static readonly string[] BOOLEAN_FIELD_TYPES =
        [
            "Boolean"
        ];

        /// <summary>
        /// ALL_FIELD_TYPES without Location; the provider joins this with RECORD_IDENTIFIER_TYPES
        /// to form the types users may pick for fields they name themselves.
        /// </summary>
        public static readonly string[] CUSTOM_FIELD_TYPES =
        [
            "Boolean",
            "Date",
            "DateTime",
            "Decimal",
            "Integer",
            "Long",
            "Record Number",
            "Record Uri",
            "String",
        ];

        /// <summary>
        /// Allowed types for the required Record field; GetTargetRecord looks the record up by
        /// number, or by a URI that must parse as a long.
        /// </summary>
        public static readonly string[] RECORD_IDENTIFIER_TYPES =
        [
            "Record Number",
            "Record Uri",
        ];

        public static readonly string[] STRING_FIELD_TYPES =
        [
            "String"
        ];

        public static readonly string[] LOCATION_TYPES =
        [
            "Location",
        ];
    }
}
