/*
 * Describes one membership: category, subcategory, program and standing as strings, dues as a
 * Currency object, and joined and expires as full DateTime values rather than FuzzyDate. Unlike
 * the other constituent records here, it has no ConstituentId.
 */
using System;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Models;
using Newtonsoft.Json;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models
{
    /// <summary>
    /// A membership a constituent holds.
    /// </summary>
    public class Membership
    {
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "category")]
        public string Category { get; set; }

        [JsonProperty(PropertyName = "subcategory")]
        public string Subcategory { get; set; }

        [JsonProperty(PropertyName = "program")]
        public string Program { get; set; }

        [JsonProperty(PropertyName = "standing")]
        public string Standing { get; set; }

        /// <summary>
        /// Dues uses the shared Currency type, not a plain number.
        /// </summary>
        [JsonProperty(PropertyName = "dues")]
        public Currency Dues { get; set; }

        [JsonProperty(PropertyName = "joined")]
        public DateTime? Joined { get; set; }

        [JsonProperty(PropertyName = "expires")]
        public DateTime? Expires { get; set; }
    }
}
