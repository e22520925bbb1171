/*
 * Holds the name and personal fields of a new individual, which RelationshipAdd nests under
 * relation. Compared with ConstituentAdd, it has no LookupId, Name or MaritalStatus, but it adds
 * FormerName.
 */
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Models;
using Newtonsoft.Json;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models
{
    /// <summary>
    /// A new individual who is not a constituent, made as the relation of a relationship.
    /// </summary>
    public class NonConstituentAdd
    {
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

        /// <summary>
        /// Birthdate and DeceasedDate are FuzzyDate values, like their counterparts on the
        /// constituent models.
        /// </summary>
        [JsonProperty(PropertyName = "birthdate")]
        public FuzzyDate Birthdate { get; set; }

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

        /// <summary>
        /// FormerName appears only on this class among the add and edit models shown.
        /// </summary>
        [JsonProperty(PropertyName = "former_name")]
        public string FormerName { get; set; }
    }
}
