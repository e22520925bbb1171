/*
 * Groups an OfficeReceipt with its OfficeReceiptItem list and one InitialisationPaymentTypeDetail.
 * PaymentTypeDetails is a single object despite its plural name, and any of the three is null when
 * its key is missing.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class OfficeReceiptView
    {
        [DataMember(Name = "OfficeReceipt", EmitDefaultValue = false)]
        public OfficeReceipt OfficeReceipt { get; set; }

        [DataMember(Name = "OfficeReceiptItems", EmitDefaultValue = false)]
        public List<OfficeReceiptItem> OfficeReceiptItems { get; set; }

        [DataMember(Name = "PaymentTypeDetails", EmitDefaultValue = false)]
        public InitialisationPaymentTypeDetail PaymentTypeDetails { get; set; }
    }
}
