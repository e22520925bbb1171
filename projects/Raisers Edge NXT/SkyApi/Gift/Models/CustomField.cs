#pragma warning disable 1591
using System;
using Newtonsoft.Json;
namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Gift.Models
{
    /// <summary>
    /// A gift custom field.
    /// </summary>
    public class CustomField
    {
        /// <summary>
        /// The unique system ID of the custom field.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>
        /// The system ID of the gift the custom field belongs to.
        /// </summary>
        [JsonProperty(PropertyName = "parent_id")]
        public string ParentId { get; set; }

        /// <summary>
        /// The category of the custom field.
        /// </summary>
        [JsonProperty(PropertyName = "category")]
        public string Category { get; set; }

        /// <summary>
        /// The type of the custom field.
        /// </summary>
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        /// <summary>
        /// The date of the custom field.
        /// </summary>
        [JsonProperty(PropertyName = "date")]
        public DateTime? Date { get; set; }

        /// <summary>
        /// A comment on the custom field.
        /// </summary>
        [JsonProperty(PropertyName = "comment")]
        public string Comment { get; set; }

        /// <summary>
        /// The value stored in the custom field.
        /// </summary>
        [JsonProperty(PropertyName = "value")]
        public Object Value { get; set; }

        /// <summary>
        /// The date the custom field was added.
        /// </summary>
        [JsonProperty(PropertyName = "date_added")]
        public DateTime? DateAdded { get; set; }

        /// <summary>
        /// The date the custom field was last modified.
        /// </summary>
        [JsonProperty(PropertyName = "date_modified")]
        public DateTime? DateModified { get; set; }
    }
}
