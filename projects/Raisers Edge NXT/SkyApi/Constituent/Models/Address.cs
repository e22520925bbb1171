/*
 * Maps one constituent address to and from the API's snake_case JSON keys through Newtonsoft
 * attributes. Each property reads or writes the key named in its attribute, and a key missing from
 * the JSON leaves that property null. Start and End use DateTime, while the seasonal pair uses
 * FuzzyDate.
 */
using System;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Models;
using Newtonsoft.Json;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models
{
    /// <summary>
    /// An address of a constituent.
    /// </summary>
    public class Address
    {
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>
        /// Links the address to its constituent's Id. Like every id in these models it is a string,
        /// so no numeric parsing is done.
        /// </summary>
        [JsonProperty(PropertyName = "constituent_id")]
        public string ConstituentId { get; set; }

        /// <summary>
        /// All address lines travel as one string, not a list, and any line breaks inside it pass
        /// through unchanged.
        /// </summary>
        [JsonProperty(PropertyName = "address_lines")]
        public string AddressLines { get; set; }

        [JsonProperty(PropertyName = "city")]
        public string City { get; set; }

        [JsonProperty(PropertyName = "country")]
        public string Country { get; set; }

        [JsonProperty(PropertyName = "county")]
        public string County { get; set; }

        [JsonProperty(PropertyName = "postal_code")]
        public string PostalCode { get; set; }

        [JsonProperty(PropertyName = "state")]
        public string State { get; set; }

        [JsonProperty(PropertyName = "suburb")]
        public string Suburb { get; set; }

        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        /// <summary>
        /// The flags are bool?, so an unset value (null) stays distinct from an explicit false.
        /// </summary>
        [JsonProperty(PropertyName = "preferred")]
        public bool? Preferred { get; set; }

        [JsonProperty(PropertyName = "inactive")]
        public bool? Inactive { get; set; }

        [JsonProperty(PropertyName = "do_not_mail")]
        public bool? DoNotMail { get; set; }

        /// <summary>
        /// Start and End are full DateTime values, while SeasonalStart and SeasonalEnd below use
        /// the FuzzyDate type instead.
        /// </summary>
        [JsonProperty(PropertyName = "start")]
        public DateTime? Start { get; set; }

        [JsonProperty(PropertyName = "end")]
        public DateTime? End { get; set; }

        [JsonProperty(PropertyName = "seasonal_start")]
        public FuzzyDate SeasonalStart { get; set; }

        [JsonProperty(PropertyName = "seasonal_end")]
        public FuzzyDate SeasonalEnd { get; set; }
    }
}
