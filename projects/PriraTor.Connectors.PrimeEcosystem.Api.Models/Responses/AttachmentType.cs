/*
 * Wraps an attachment type in the id, type and attributes envelope returned by the API, with its
 * label and version held in AttachmentTypeAttributes.
 */
using System.Runtime.Serialization;

namespace PriraTor.Connectors.PrimeEcosystem.Api.Models.Responses
{
    [DataContract]
    public class AttachmentType : IModel
    {
        [DataMember(Name = "attributes", EmitDefaultValue = false)]
        public AttachmentTypeAttributes Attributes { get; set; }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "type", EmitDefaultValue = false)]
        public string Type { get; set; }
    }
}
