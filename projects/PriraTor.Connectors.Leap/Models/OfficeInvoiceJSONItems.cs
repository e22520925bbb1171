using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// JSON items for invoice
    /// </summary>
    [DataContract]
    public class OfficeInvoiceJSONItems
    {
        /// <summary>
        /// Gets or Sets InvoiceDisplayItems
        /// </summary>
        [DataMember(Name = "invoiceDisplayItems", EmitDefaultValue = false)]
        public OfficeInvoiceV2InvoiceDisplayItems InvoiceDisplayItems { get; set; }
    }

}
