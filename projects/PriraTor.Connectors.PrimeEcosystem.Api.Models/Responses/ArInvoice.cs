/*
 * Wraps an accounts-receivable invoice in the id, type and attributes envelope returned by the
 * API, keeping the invoice fields themselves in ArInvoiceAttributes.
 */
using System.Runtime.Serialization;

namespace PriraTor.Connectors.PrimeEcosystem.Api.Models.Responses
{
    [DataContract]
    public class ArInvoice : IModel
    {            
        [DataMember(Name = "attributes", EmitDefaultValue = false)]
        public ArInvoiceAttributes Attributes { get; set; }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "type", EmitDefaultValue = false)]
        public string Type { get; set; }
    }
}
