/*
 * Describes one line of an office receipt for a reversal, tying an applied amount to an invoice
 * and a matter, with row versions for both the item and the invoice.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models {
    [DataContract]
    public class ReverseOfficeReceiptItem {
        [DataMember(Name = "OfficeReceiptItemGUID", EmitDefaultValue = false)]
        public Guid? OfficeReceiptItemGUID { get; set; }
        /// <summary>
        /// InvoiceApply is double?, so amounts are binary floating-point values; ReverseeGUID uses
        /// the same key name as on ReverseOfficeReceipt.
        /// </summary>
        [DataMember(Name = "InvoiceApply", EmitDefaultValue = false)]
        public double? InvoiceApply { get; set; }
        [DataMember(Name = "InvoiceGUID", EmitDefaultValue = false)]
        public Guid? InvoiceGUID { get; set; }
        [DataMember(Name = "MatterGUID", EmitDefaultValue = false)]
        public Guid? MatterGUID { get; set; }
        [DataMember(Name = "CreditMemo", EmitDefaultValue = false)]
        public string CreditMemo { get; set; }
        [DataMember(Name = "ReverseeGUID", EmitDefaultValue = false)]
        public Guid? ReverseeGUID { get; set; }
        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]
        public long? RowVersion { get; set; }
        [DataMember(Name = "InvoiceRowVersion", EmitDefaultValue = false)]
        public long? InvoiceRowVersion { get; set; }
    }
}
