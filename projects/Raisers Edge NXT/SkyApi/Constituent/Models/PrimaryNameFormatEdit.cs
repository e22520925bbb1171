using Newtonsoft.Json;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models
{
    /// <summary>
    /// A constituent's primary addressee or salutation: a configured format, or a custom formatted name.
    /// </summary>
    public class PrimaryNameFormatEdit
    {
        [JsonProperty(PropertyName = "configuration_id")]
        public string ConfigurationId { get; set; }

        [JsonProperty(PropertyName = "custom_format")]
        public bool? CustomFormat { get; set; }

        [JsonProperty(PropertyName = "formatted_name")]
        public string FormattedName { get; set; }
    }
}
