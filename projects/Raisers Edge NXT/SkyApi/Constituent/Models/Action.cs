/*
 * Maps one constituent action in the SKY API's JSON to a class, and JsonProperty binds each
 * property to its snake_case field.
 */
using System;
using Newtonsoft.Json;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models
{
    /// <summary>
    /// An action (call, meeting, task...) recorded on a constituent.
    /// </summary>
    public class Action
    {
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "constituent_id")]
        public string ConstituentId { get; set; }

        /// <summary>
        /// The expected values are listed in ActionCategories.
        /// </summary>
        [JsonProperty(PropertyName = "category")]
        public string Category { get; set; }

        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        /// <summary>
        /// Nullable, so a missing or null date stays null instead of becoming DateTime.MinValue.
        /// </summary>
        [JsonProperty(PropertyName = "date")]
        public DateTime? Date { get; set; }

        /// <summary>
        /// A null value tells an absent flag apart from false.
        /// </summary>
        [JsonProperty(PropertyName = "completed")]
        public bool? Completed { get; set; }

        [JsonProperty(PropertyName = "completed_date")]
        public DateTime? CompletedDate { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// The expected values are listed in ActionDirections.
        /// </summary>
        [JsonProperty(PropertyName = "direction")]
        public string Direction { get; set; }

        /// <summary>
        /// Kept as the text received, because nothing here parses it into a time.
        /// </summary>
        [JsonProperty(PropertyName = "start_time")]
        public string StartTime { get; set; }

        [JsonProperty(PropertyName = "end_time")]
        public string EndTime { get; set; }

        [JsonProperty(PropertyName = "fundraisers")]
        public string Fundraisers { get; set; }

        [JsonProperty(PropertyName = "location")]
        public string Location { get; set; }

        [JsonProperty(PropertyName = "opportunity_id")]
        public string OpportunityId { get; set; }

        /// <summary>
        /// The expected values are listed in ActionOutcomes.
        /// </summary>
        [JsonProperty(PropertyName = "outcome")]
        public string Outcome { get; set; }

        [JsonProperty(PropertyName = "priority")]
        public string Priority { get; set; }

        [JsonProperty(PropertyName = "summary")]
        public string Summary { get; set; }
    }
}
