/*
 * Holds a success reply for an invoice: a numeric Code, a row version, a message and the invoice
 * GUID, under PascalCase keys, with null members omitted.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models {
    [DataContract]
    public class SimplifiedInvoiceSuccessResponse {
        [DataMember(Name = "Code", EmitDefaultValue = false)]
        public int? Code { get; set; }
        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]
        public long? RowVersion { get; set; }
        [DataMember(Name = "Message", EmitDefaultValue = false)]
        public string Message { get; set; }
        [DataMember(Name = "InvoiceGUID", EmitDefaultValue = false)]
        public Guid? InvoiceGUID { get; set; }
    }
}
