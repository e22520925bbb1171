/*
 * Lists one document attached to a card, using camelCase wire names unlike the PascalCase names of
 * the purchase order contracts.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class ReadCardDocuments
    {
        [DataMember(Name = "documentId", EmitDefaultValue = false)]
        public string DocumentId { get; set; }
        [DataMember(Name = "type", EmitDefaultValue = false)]
        public string Type { get; set; }
        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }
        /// <summary>
        /// An integer kept as received; this type gives it no meaning.
        /// </summary>
        [DataMember(Name = "deleteCode", EmitDefaultValue = false)]
        public int? DeleteCode { get; set; }
    }
}
