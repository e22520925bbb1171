/*
 * Names the field types that the upload providers pass when they declare built-in fields and the
 * types allowed for custom fields. Fixed arrays group these names into the sets a given field may
 * accept.
 */
namespace PriraTor.Connectors.QuabeVex.ContentManager.Client.Actions.Uploads
{
    public static class UploadFieldTypes
    {
        public const string BOOLEAN_FIELD_TYPE = "Boolean";
        public const string DATE_FIELD_TYPE = "Date";
        public const string DATE_TIME_FIELD_TYPE = "DateTime";
        public const string DECIMAL_FIELD_TYPE = "Decimal";
        public const string INTEGER_FIELD_TYPE = "Integer";
        public const string LONG_FIELD_TYPE = "Long";
        public const string RECORD_NUMBER_FIELD_TYPE = "Record Number";
        public const string RECORD_URI_FIELD_TYPE = "Record Uri";
        public const string STRING_FIELD_TYPE = "String";
        public const string LOCATION_TYPE = "Location";
        /// <summary>
        /// This full list includes Location, which CUSTOM_FIELD_TYPES leaves out.
        /// </summary>
        public static readonly string[] ALL_FIELD_TYPES = new string[]
        {
            BOOLEAN_FIELD_TYPE, DATE_FIELD_TYPE, DATE_TIME_FIELD_TYPE, DECIMAL_FIELD_TYPE, INTEGER_FIELD_TYPE, LOCATION_TYPE, LONG_FIELD_TYPE,
            RECORD_NUMBER_FIELD_TYPE, RECORD_URI_FIELD_TYPE, STRING_FIELD_TYPE
        };
        public static readonly string[] BOOLEAN_FIELD_TYPES = new string[]
        {
            BOOLEAN_FIELD_TYPE
        };
        /// <summary>
        /// The providers offer this set, concatenated with RECORD_IDENTIFIER_TYPES, as the types
        /// users may pick for arbitrary custom fields.
        /// </summary>
        public static readonly string[] CUSTOM_FIELD_TYPES = new string[]
        {
            BOOLEAN_FIELD_TYPE, DATE_FIELD_TYPE, DATE_TIME_FIELD_TYPE, DECIMAL_FIELD_TYPE, INTEGER_FIELD_TYPE, LONG_FIELD_TYPE,
            RECORD_NUMBER_FIELD_TYPE, RECORD_URI_FIELD_TYPE, STRING_FIELD_TYPE
        };
        /// <summary>
        /// Record Number and Record Uri are the two ways the required Record field can identify its
        /// target; both providers default it to Record Number.
        /// </summary>
        public static readonly string[] RECORD_IDENTIFIER_TYPES = new string[]
        {
            RECORD_NUMBER_FIELD_TYPE, RECORD_URI_FIELD_TYPE
        };
        public static readonly string[] STRING_FIELD_TYPES = new string[]
        {
            STRING_FIELD_TYPE
        };
        public static readonly string[] LOCATION_TYPES = new string[]
        {
            LOCATION_TYPE
        };
    }
}
