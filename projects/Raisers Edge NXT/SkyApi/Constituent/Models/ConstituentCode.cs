/*
 * Records one constituent code on a constituent, linked by ConstituentId, with its description, an
 * inactive flag, and start and end as FuzzyDate values.
 */
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Models;
using Newtonsoft.Json;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models
{
    /// <summary>
    /// A constituent code given to a constituent.
    /// </summary>
    public class ConstituentCode
    {
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "constituent_id")]
        public string ConstituentId { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Inactive is a bool?, so null means the key was not given.
        /// </summary>
        [JsonProperty(PropertyName = "inactive")]
        public bool? Inactive { get; set; }

        [JsonProperty(PropertyName = "start")]
        public FuzzyDate Start { get; set; }

        [JsonProperty(PropertyName = "end")]
        public FuzzyDate End { get; set; }
    }
}
