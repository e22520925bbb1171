/*
 * Pairs the Id of a configured name format with its Format string, both read from the id and
 * format keys.
 */
using Newtonsoft.Json;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models
{
    /// <summary>
    /// A configured name format.
    /// </summary>
    public class NameFormatConfiguration
    {
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "format")]
        public string Format { get; set; }
    }
}
