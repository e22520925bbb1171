/*
 * Holds an attachment type's label and version number as named by the API; either one is omitted
 * when null.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.PrimeEcosystem.Api.Models.Responses
{
    [DataContract]
    public class AttachmentTypeAttributes
    {
        [DataMember(Name = "label", EmitDefaultValue = false)]
        public string Label { get; set; }

        [DataMember(Name = "version", EmitDefaultValue = false)]
        public int? Version { get; set; }
    }
}
