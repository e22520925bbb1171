/*
 * Holds one custom field value, linked to its owner by ParentId, with its category, type, an
 * optional DateTime date and a comment.
 */
using System;
using Newtonsoft.Json;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models
{
    /// <summary>
    /// A custom field of a constituent or of an action (ParentId).
    /// </summary>
    public class CustomField
    {
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "parent_id")]
        public string ParentId { get; set; }

        [JsonProperty(PropertyName = "category")]
        public string Category { get; set; }

        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        [JsonProperty(PropertyName = "date")]
        public DateTime? Date { get; set; }

        [JsonProperty(PropertyName = "comment")]
        public string Comment { get; set; }

        /// <summary>
        /// Value is typed object, so Newtonsoft fills it with whatever JSON arrives. For example,
        /// 12 arrives as a long, "x" as a string, and a JSON object as a JObject, so callers must
        /// check the runtime type.
        /// </summary>
        [JsonProperty(PropertyName = "value")]
        public object Value { get; set; }
    }
}
