/*
 * Carries the changeable fields of a relationship. These are the same fields as RelationshipAdd
 * without ConstituentId, RelationId or Relation, so the object alone names neither the
 * relationship nor either party.
 */
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Models;
using Newtonsoft.Json;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models
{
    /// <summary>
    /// The changes to a relationship.
    /// </summary>
    public class RelationshipEdit
    {
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        [JsonProperty(PropertyName = "reciprocal_type")]
        public string ReciprocalType { get; set; }

        [JsonProperty(PropertyName = "comment")]
        public string Comment { get; set; }

        /// <summary>
        /// DoNotReciprocate and the other flags are bool?, so null differs from false.
        /// </summary>
        [JsonProperty(PropertyName = "do_not_reciprocate")]
        public bool? DoNotReciprocate { get; set; }

        /// <summary>
        /// Start and End are FuzzyDate values, as on the add and read models.
        /// </summary>
        [JsonProperty(PropertyName = "start")]
        public FuzzyDate Start { get; set; }

        [JsonProperty(PropertyName = "end")]
        public FuzzyDate End { get; set; }

        [JsonProperty(PropertyName = "is_organization_contact")]
        public bool? IsOrganizationContact { get; set; }

        [JsonProperty(PropertyName = "organization_contact_type")]
        public string OrganizationContactType { get; set; }

        [JsonProperty(PropertyName = "is_primary_business")]
        public bool? IsPrimaryBusiness { get; set; }

        [JsonProperty(PropertyName = "is_spouse")]
        public bool? IsSpouse { get; set; }

        [JsonProperty(PropertyName = "position")]
        public string Position { get; set; }
    }
}
