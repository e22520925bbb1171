/*
 * Holds one email address of a constituent, linked by ConstituentId, with its type and the
 * primary, inactive and do-not-email flags as bool?.
 */
using Newtonsoft.Json;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models
{
    /// <summary>
    /// An email address of a constituent.
    /// </summary>
    public class EmailAddress
    {
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "constituent_id")]
        public string ConstituentId { get; set; }

        /// <summary>
        /// Address here is the email text itself, a plain string, not the Address class used for
        /// postal addresses.
        /// </summary>
        [JsonProperty(PropertyName = "address")]
        public string Address { get; set; }

        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        /// <summary>
        /// Primary is a bool?, so an unset value stays null instead of reading as false.
        /// </summary>
        [JsonProperty(PropertyName = "primary")]
        public bool? Primary { get; set; }

        [JsonProperty(PropertyName = "inactive")]
        public bool? Inactive { get; set; }

        [JsonProperty(PropertyName = "do_not_email")]
        public bool? DoNotEmail { get; set; }
    }
}
