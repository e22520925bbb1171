/*
 * Holds a profile form column's data type from server JSON; uploads keep Date and Integer column
 * types and offer all others as strings.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.AlraVia.eDocs.Rest
{
    /// <summary>A column of a profile form.</summary>
    public class FormColumn
    {
        /// <summary>
        /// The JSON "type" string is matched to a ColumnTypes name, and a name not in the enum
        /// fails deserialization.
        /// </summary>
        [JsonProperty("type")]
        [JsonConverter(typeof(StringEnumConverter))]
        public ColumnTypes Type { get; set; }
    }
}
