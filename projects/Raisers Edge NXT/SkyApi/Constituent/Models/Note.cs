/*
 * Holds one note on a constituent, linked by ConstituentId, with a FuzzyDate date, a short
 * Summary, the full Text and a type.
 */
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Models;
using Newtonsoft.Json;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models
{
    /// <summary>
    /// A note on a constituent.
    /// </summary>
    public class Note
    {
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "constituent_id")]
        public string ConstituentId { get; set; }

        [JsonProperty(PropertyName = "date")]
        public FuzzyDate Date { get; set; }

        /// <summary>
        /// Summary and Text are separate strings, and this class does not derive one from the
        /// other.
        /// </summary>
        [JsonProperty(PropertyName = "summary")]
        public string Summary { get; set; }

        [JsonProperty(PropertyName = "text")]
        public string Text { get; set; }

        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }
    }
}
