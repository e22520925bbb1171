/*
 * Wraps a list of OfficeReceiptInvoice under the singular JSON key "OfficeReceiptInvoice"; an
 * absent key leaves the list null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class OfficeReceiptInvoices
    {
        [DataMember(Name = "OfficeReceiptInvoice", EmitDefaultValue = false)]
        public List<OfficeReceiptInvoice> OfficeReceiptInvoice { get; set; }
    }

}
