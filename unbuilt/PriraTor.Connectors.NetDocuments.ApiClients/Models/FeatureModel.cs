/*
 * Models one feature entry for serialization: its name, description and area as text, plus a
 * nested FeatureRepositoryAttributes object that holds its status, dates and scope.
 */
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Because the class is a data contract, only the DataMember properties are serialized, each
    /// under the lower-case name in its attribute. A property left null is left out of the output.
    /// </summary>
    [DataContract]
    public  class FeatureModel
    {
        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets Description
        /// </summary>
        [DataMember(Name = "description", EmitDefaultValue = false)]
        public string Description { get; set; }

        /// <summary>
        /// Gets or Sets Area
        /// </summary>
        [DataMember(Name = "area", EmitDefaultValue = false)]
        public string Area { get; set; }

        /// <summary>
        /// Gets or Sets Attributes
        /// </summary>
        [DataMember(Name = "attributes", EmitDefaultValue = false)]
        public FeatureRepositoryAttributes Attributes { get; set; }
    }
}
