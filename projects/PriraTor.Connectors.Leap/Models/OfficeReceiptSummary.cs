/*
 * Describes one receipt as a flat summary row, giving the bank account, payment type and matter
 * both as identifiers and as text. OfficeReceiptSummaryResponse carries a list of these. All
 * members are nullable: those left null are dropped when the object is serialised, and keys absent
 * from the input deserialise to null.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class OfficeReceiptSummary
    {
        [DataMember(Name = "FirmId", EmitDefaultValue = false)]
        public Guid? FirmId { get; set; }

        [DataMember(Name = "ReceiptId", EmitDefaultValue = false)]
        public Guid? ReceiptId { get; set; }

        /// <summary>
        /// TransactionNumber is a string here, although LastTranNum in
        /// OfficeReceiptCreateInitialisationData is an int?, so any comparison between them needs
        /// an explicit conversion.
        /// </summary>
        [DataMember(Name = "TransactionNumber", EmitDefaultValue = false)]
        public string TransactionNumber { get; set; }

        [DataMember(Name = "TransactionDate", EmitDefaultValue = false)]
        public DateTime? TransactionDate { get; set; }

        [DataMember(Name = "InvoiceId", EmitDefaultValue = false)]
        public Guid? InvoiceId { get; set; }

        [DataMember(Name = "InvoiceNumber", EmitDefaultValue = false)]
        public string InvoiceNumber { get; set; }

        [DataMember(Name = "BankAccountId", EmitDefaultValue = false)]
        public Guid? BankAccountId { get; set; }

        [DataMember(Name = "BankAccount", EmitDefaultValue = false)]
        public string BankAccount { get; set; }

        [DataMember(Name = "MatterNumber", EmitDefaultValue = false)]
        public string MatterNumber { get; set; }

        [DataMember(Name = "ReceivedFrom", EmitDefaultValue = false)]
        public string ReceivedFrom { get; set; }

        [DataMember(Name = "ClientName", EmitDefaultValue = false)]
        public string ClientName { get; set; }

        [DataMember(Name = "DebtorAddress", EmitDefaultValue = false)]
        public string DebtorAddress { get; set; }

        /// <summary>
        /// The key "PaymentTypeId" differs in letter case from "PaymentTypeID" in the PaymentType
        /// class. Do not treat the two keys as interchangeable when editing either DataMember name.
        /// </summary>
        [DataMember(Name = "PaymentTypeId", EmitDefaultValue = false)]
        public int? PaymentTypeId { get; set; }

        [DataMember(Name = "PaymentType", EmitDefaultValue = false)]
        public string PaymentType { get; set; }

        [DataMember(Name = "Memo", EmitDefaultValue = false)]
        public string Memo { get; set; }

        [DataMember(Name = "NeedsBanking", EmitDefaultValue = false)]
        public bool? NeedsBanking { get; set; }

        /// <summary>
        /// AmountTax, AmountExTax and AmountIncTax are stored independently. Nothing here checks
        /// that, say, 10 tax plus 100 ex-tax gives 110 inc-tax.
        /// </summary>
        [DataMember(Name = "AmountTax", EmitDefaultValue = false)]
        public double? AmountTax { get; set; }

        [DataMember(Name = "AmountExTax", EmitDefaultValue = false)]
        public double? AmountExTax { get; set; }

        [DataMember(Name = "AmountIncTax", EmitDefaultValue = false)]
        public double? AmountIncTax { get; set; }

        /// <summary>
        /// ReversedOrReversal is one flag covering both cases. ReversalId and ReversedDate are
        /// separate nullable fields that this class does not tie to it.
        /// </summary>
        [DataMember(Name = "ReversedOrReversal", EmitDefaultValue = false)]
        public bool? ReversedOrReversal { get; set; }

        [DataMember(Name = "ReversalId", EmitDefaultValue = false)]
        public Guid? ReversalId { get; set; }

        [DataMember(Name = "ReversedDate", EmitDefaultValue = false)]
        public DateTime? ReversedDate { get; set; }

        [DataMember(Name = "CreatedByStaffId", EmitDefaultValue = false)]
        public Guid? CreatedByStaffId { get; set; }

        [DataMember(Name = "AbsSeqNumber", EmitDefaultValue = false)]
        public int? AbsSeqNumber { get; set; }
    }
}
