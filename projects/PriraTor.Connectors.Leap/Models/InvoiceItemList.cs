/*
 * Wraps a list of InvoiceItem under the Invoices key; Invoices stays null, not empty, when that
 * key is absent.
 */
using System.Collections.Generic;
using PriraTor.Connectors.Leap.Models;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class InvoiceItemList
    {
        [DataMember(Name = "Invoices", EmitDefaultValue = false)]
        public List<InvoiceItem> Invoices { get; set; }
    }
}
