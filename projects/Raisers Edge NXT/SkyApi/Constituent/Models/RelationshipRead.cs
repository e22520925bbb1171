/*
 * Describes a relationship as read back from the API. It holds its own Id, the owning
 * ConstituentId, the other party's RelationId and Name, and a separate ReciprocalRelationshipId.
 * It also carries the same editable fields as RelationshipEdit, mapped to snake_case keys.
 */
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Models;
using Newtonsoft.Json;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models
{
    /// <summary>
    /// A relationship of a constituent with another constituent or an individual (RelationId).
    /// </summary>
    public class RelationshipRead
    {
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "constituent_id")]
        public string ConstituentId { get; set; }

        [JsonProperty(PropertyName = "relation_id")]
        public string RelationId { get; set; }

        /// <summary>
        /// Name sits on the relationship itself, so the other party's name comes back with it.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// ReciprocalRelationshipId is an id of its own, distinct from both Id and RelationId. It
        /// stays null when the JSON lacks the key.
        /// </summary>
        [JsonProperty(PropertyName = "reciprocal_relationship_id")]
        public string ReciprocalRelationshipId { get; set; }

        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        [JsonProperty(PropertyName = "reciprocal_type")]
        public string ReciprocalType { get; set; }

        [JsonProperty(PropertyName = "comment")]
        public string Comment { get; set; }

        [JsonProperty(PropertyName = "do_not_reciprocate")]
        public bool? DoNotReciprocate { get; set; }

        /// <summary>
        /// Start and End are FuzzyDate values, matching RelationshipAdd and RelationshipEdit.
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
