/*
 * Describes one package tied to an appeal by AppealId, as returned by PackageListAsync. It carries
 * start and end dates, an inactive flag, a goal and a default gift amount as Currency, and a
 * recipient count.
 */
using System;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Models;
using Newtonsoft.Json;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Fundraising.Models
{
    /// <summary>
    /// A package of an appeal.
    /// </summary>
    public class Package
    {
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "lookup_id")]
        public string LookupId { get; set; }

        /// <summary>
        /// AppealId holds the appeal's id as a string, the same form PackageListAsync takes in
        /// appeal_ids.
        /// </summary>
        [JsonProperty(PropertyName = "appeal_id")]
        public string AppealId { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "category")]
        public string Category { get; set; }

        [JsonProperty(PropertyName = "notes")]
        public string Notes { get; set; }

        /// <summary>
        /// The JSON keys here are start and end, without the _date suffix that Appeal, Campaign and
        /// Fund use.
        /// </summary>
        [JsonProperty(PropertyName = "start")]
        public DateTime? Start { get; set; }

        [JsonProperty(PropertyName = "end")]
        public DateTime? End { get; set; }

        [JsonProperty(PropertyName = "inactive")]
        public bool? Inactive { get; set; }

        [JsonProperty(PropertyName = "goal")]
        public Currency Goal { get; set; }

        [JsonProperty(PropertyName = "default_gift_amount")]
        public Currency DefaultGiftAmount { get; set; }

        /// <summary>
        /// RecipientCount is an int?, so a missing count stays null instead of reading as zero.
        /// </summary>
        [JsonProperty(PropertyName = "recipient_count")]
        public int? RecipientCount { get; set; }
    }
}
