/*
 * Wraps a contact in the id, type and attributes envelope returned by the API, with the contact
 * details kept in a ContactAttributes object.
 */
using System.Runtime.Serialization;

namespace PriraTor.Connectors.PrimeEcosystem.Api.Models.Responses
{
    [DataContract]
    public class Contact : IModel
    {        
        [DataMember(Name = "attributes", EmitDefaultValue = false)]
        public ContactAttributes Attributes { get; set; }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "type", EmitDefaultValue = false)]
        public string Type { get; set; }
    }
}
