/*
 * Describes one fund read from the API: its Id, LookupId and description, start and end as
 * DateTime values, an inactive flag, and a goal held in the shared Currency type.
 */
using System;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Models;
using Newtonsoft.Json;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Fundraising.Models
{
    /// <summary>
    /// A fund gifts are given to.
    /// </summary>
    public class Fund
    {
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "lookup_id")]
        public string LookupId { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// The dates are DateTime? and Inactive is bool?, so values missing from the JSON stay
        /// null.
        /// </summary>
        [JsonProperty(PropertyName = "start_date")]
        public DateTime? StartDate { get; set; }

        [JsonProperty(PropertyName = "end_date")]
        public DateTime? EndDate { get; set; }

        [JsonProperty(PropertyName = "inactive")]
        public bool? Inactive { get; set; }

        /// <summary>
        /// Goal uses the shared Currency type rather than a plain number.
        /// </summary>
        [JsonProperty(PropertyName = "goal")]
        public Currency Goal { get; set; }
    }
}
