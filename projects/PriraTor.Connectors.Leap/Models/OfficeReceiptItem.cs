/*
 * Holds one receipt line that links an amount to an invoice and a matter by Guid, and repeats some
 * invoice fields. OfficeReceiptView carries a list of these.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class OfficeReceiptItem
    {
        [DataMember(Name = "OfficeReceiptItemGUID", EmitDefaultValue = false)]
        public Guid? OfficeReceiptItemGUID { get; set; }

        /// <summary>
        /// An unset Amount is omitted, but an explicit 0 is still written, since null, not 0, is
        /// the default that EmitDefaultValue checks.
        /// </summary>
        [DataMember(Name = "Amount", EmitDefaultValue = false)]
        public double? Amount { get; set; }

        [DataMember(Name = "InvoiceGUID", EmitDefaultValue = false)]
        public Guid? InvoiceGUID { get; set; }

        [DataMember(Name = "MatterGUID", EmitDefaultValue = false)]
        public Guid? MatterGUID { get; set; }

        [DataMember(Name = "MatterNo", EmitDefaultValue = false)]
        public string MatterNo { get; set; }

        [DataMember(Name = "CreditMemo", EmitDefaultValue = false)]
        public string CreditMemo { get; set; }

        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]
        public long? RowVersion { get; set; }

        [DataMember(Name = "InvoiceDate", EmitDefaultValue = false)]
        public DateTime? InvoiceDate { get; set; }

        [DataMember(Name = "InvoiceNumber", EmitDefaultValue = false)]
        public string InvoiceNumber { get; set; }

        [DataMember(Name = "InvoiceMemo", EmitDefaultValue = false)]
        public string InvoiceMemo { get; set; }

        /// <summary>
        /// InvoiceRowVersion is kept apart from RowVersion, so the item and its invoice each carry
        /// their own long? value.
        /// </summary>
        [DataMember(Name = "InvoiceRowVersion", EmitDefaultValue = false)]
        public long? InvoiceRowVersion { get; set; }

        [DataMember(Name = "ReversalGUID", EmitDefaultValue = false)]
        public Guid? ReversalGUID { get; set; }
    }
}
