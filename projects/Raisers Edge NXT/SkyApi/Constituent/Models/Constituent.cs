/*
 * Describes one constituent as read from the API: identity and name parts, personal details with
 * dates as FuzzyDate, and one Address, EmailAddress and Phone nested as objects under the address,
 * email and phone keys. Newtonsoft fills it through the JsonProperty names. The second constructor
 * lets callers build an object that holds only an Id.
 */
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Models;
using Newtonsoft.Json;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models
{
    /// <summary>
    /// A constituent (an individual, or an organization by Name) with its preferred address, email and phone.
    /// </summary>
    public class Constituent
    {
        /// <summary>
        /// Builds an empty object, which Newtonsoft then fills property by property from the JSON.
        /// </summary>
        public Constituent()
        {
        }

        /// <summary>
        /// Sets only Id and leaves every other property null. For example, new Constituent("123")
        /// gives an object whose Name, Address, Email and the rest are all null.
        /// </summary>
        public Constituent(string id)
        {
            Id = id;
        }

        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "lookup_id")]
        public string LookupId { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "first")]
        public string First { get; set; }

        [JsonProperty(PropertyName = "middle")]
        public string Middle { get; set; }

        [JsonProperty(PropertyName = "last")]
        public string Last { get; set; }

        [JsonProperty(PropertyName = "preferred_name")]
        public string PreferredName { get; set; }

        [JsonProperty(PropertyName = "gender")]
        public string Gender { get; set; }

        [JsonProperty(PropertyName = "birthdate")]
        public FuzzyDate Birthdate { get; set; }

        /// <summary>
        /// Deceased is a bool? and DeceasedDate is a FuzzyDate, and they are set separately, so
        /// nothing here keeps the two in step.
        /// </summary>
        [JsonProperty(PropertyName = "deceased")]
        public bool? Deceased { get; set; }

        [JsonProperty(PropertyName = "deceased_date")]
        public FuzzyDate DeceasedDate { get; set; }

        [JsonProperty(PropertyName = "title")]
        public string Title { get; set; }

        [JsonProperty(PropertyName = "title_2")]
        public string Title2 { get; set; }

        [JsonProperty(PropertyName = "suffix")]
        public string Suffix { get; set; }

        [JsonProperty(PropertyName = "suffix_2")]
        public string Suffix2 { get; set; }

        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        [JsonProperty(PropertyName = "marital_status")]
        public string MaritalStatus { get; set; }

        [JsonProperty(PropertyName = "inactive")]
        public bool? Inactive { get; set; }

        /// <summary>
        /// Holds a single address object, not a list. Together with Email and Phone, it carries one
        /// contact of each kind.
        /// </summary>
        [JsonProperty(PropertyName = "address")]
        public Address Address { get; set; }

        [JsonProperty(PropertyName = "email")]
        public EmailAddress Email { get; set; }

        [JsonProperty(PropertyName = "phone")]
        public Phone Phone { get; set; }
    }
}
