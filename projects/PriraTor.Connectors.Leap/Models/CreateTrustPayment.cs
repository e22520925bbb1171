/*
 * Describes a trust payment as a data contract that nests a list of CreateTrustPaymentItem lines
 * and an optional CreateTrustPaymentSecurityOverride. One serialized object therefore carries the
 * header, its items and any override credentials together. Keys come from each DataMember Name,
 * which here writes GUID in capitals (TrustPaymentGUID, BankAccountGUID), and every null property
 * is left out.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract()]
    public partial class CreateTrustPayment
    {
        [DataMember(Name = "TrustPaymentGUID", EmitDefaultValue = false)]
        public Guid? TrustPaymentGUID { get; set; }

        [DataMember(Name = "BankAccountGUID", EmitDefaultValue = false)]
        public Guid? BankAccountGUID { get; set; }

        [DataMember(Name = "PaymentNumber", EmitDefaultValue = false)]
        public string PaymentNumber { get; set; }

        [DataMember(Name = "TransactionDate", EmitDefaultValue = false)]
        public DateTime? TransactionDate { get; set; }

        [DataMember(Name = "EntryDate", EmitDefaultValue = false)]
        public DateTime? EntryDate { get; set; }

        [DataMember(Name = "PayToAddressee", EmitDefaultValue = false)]
        public string PayToAddressee { get; set; }

        [DataMember(Name = "PaymentTypeName", EmitDefaultValue = false)]
        public string PaymentTypeName { get; set; }

        /// <summary>
        /// The key is PaymentTypeDetails with a trailing s. CreateTransitRegisterTransaction sends
        /// the same PaymentTypeDetail type under the singular key PaymentTypeDetail.
        /// </summary>
        [DataMember(Name = "PaymentTypeDetails", EmitDefaultValue = false)]
        public PaymentTypeDetail PaymentTypeDetails { get; set; }

        [DataMember(Name = "PaymentTypeId", EmitDefaultValue = false)]
        public int? PaymentTypeId { get; set; }

        [DataMember(Name = "PaymentTypeGUID", EmitDefaultValue = false)]
        public Guid? PaymentTypeGUID { get; set; }

        [DataMember(Name = "AutoNumber", EmitDefaultValue = false)]
        public int? AutoNumber { get; set; }

        [DataMember(Name = "PaymentProcessed", EmitDefaultValue = false)]
        public int? PaymentProcessed { get; set; }

        /// <summary>
        /// A null RowVersion is omitted, while a value of 0 is still written.
        /// </summary>
        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]
        public long? RowVersion { get; set; }

        [DataMember(Name = "Reconciled", EmitDefaultValue = false)]
        public int? Reconciled { get; set; }

        /// <summary>
        /// Because Void is bool?, setting it to false still writes the key; only null removes it.
        /// </summary>
        [DataMember(Name = "Void", EmitDefaultValue = false)]
        public bool? Void { get; set; }

        [DataMember(Name = "OfficeReceiptGUID", EmitDefaultValue = false)]
        public Guid? OfficeReceiptGUID { get; set; }

        /// <summary>
        /// Each item names its own matter and amount. A null list drops the key, while an empty
        /// list is still emitted.
        /// </summary>
        [DataMember(Name = "TrustPaymentItems", EmitDefaultValue = false)]
        public List<CreateTrustPaymentItem> TrustPaymentItems { get; set; }

        [DataMember(Name = "WarningAcknowledgments", EmitDefaultValue = false)]
        public List<int?> WarningAcknowledgments { get; set; }

        /// <summary>
        /// When null, no override block appears in the payload.
        /// </summary>
        [DataMember(Name = "SecurityOverride", EmitDefaultValue = false)]
        public CreateTrustPaymentSecurityOverride SecurityOverride { get; set; }

        [DataMember(Name = "PayToName", EmitDefaultValue = false)]
        public string PayToName { get; set; }
    }
}
