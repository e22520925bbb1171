/*
 * Holds one invoice record of the list carried by OfficeReceiptInvoices, with amounts as double?
 * and identifiers as Guid?. It is a passive DataContract whose null members are left out when
 * serialised.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class OfficeReceiptInvoice
    {
        /// <summary>
        /// InvoiceDate is a string here, unlike the DateTime? InvoiceDate on OfficeReceiptItem, so
        /// moving a value between the two classes needs explicit parsing or formatting.
        /// </summary>
        [DataMember(Name = "InvoiceDate", EmitDefaultValue = false)]
        public string InvoiceDate { get; set; }

        [DataMember(Name = "InvoiceNumber", EmitDefaultValue = false)]
        public string InvoiceNumber { get; set; }

        [DataMember(Name = "Memo", EmitDefaultValue = false)]
        public string Memo { get; set; }

        [DataMember(Name = "Total", EmitDefaultValue = false)]
        public double? Total { get; set; }

        [DataMember(Name = "BalanceDue", EmitDefaultValue = false)]
        public double? BalanceDue { get; set; }

        /// <summary>
        /// BalanceDue, BalanceDueConstant and InvoiceBalanceDue are three independent fields.
        /// Nothing in this class keeps them equal or derives one from another, and an explicit 0 in
        /// any of them is still serialised.
        /// </summary>
        [DataMember(Name = "BalanceDueConstant", EmitDefaultValue = false)]
        public double? BalanceDueConstant { get; set; }

        [DataMember(Name = "InvoiceGUID", EmitDefaultValue = false)]
        public Guid? InvoiceGUID { get; set; }

        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]
        public long? RowVersion { get; set; }

        [DataMember(Name = "MatterGUID", EmitDefaultValue = false)]
        public Guid? MatterGUID { get; set; }

        [DataMember(Name = "MatterNo", EmitDefaultValue = false)]
        public string MatterNo { get; set; }

        [DataMember(Name = "DebtorGUID", EmitDefaultValue = false)]
        public Guid? DebtorGUID { get; set; }

        [DataMember(Name = "InvoiceBalanceGUID", EmitDefaultValue = false)]
        public Guid? InvoiceBalanceGUID { get; set; }

        [DataMember(Name = "InvoiceBalanceDue", EmitDefaultValue = false)]
        public double? InvoiceBalanceDue { get; set; }
    }
}
