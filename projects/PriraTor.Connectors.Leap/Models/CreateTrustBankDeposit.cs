/*
 * Carries a trust bank deposit as a data contract with a nested Receipts list of
 * CreateTrustreceipt entries. Serializing the deposit writes those receipts inside it under the
 * Receipts key, and null properties are dropped from the output.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract()]
    public partial class CreateTrustBankDeposit
    {
        [DataMember(Name = "TrustBankDepositGuid", EmitDefaultValue = false)]
        public Guid? TrustBankDepositGuid { get; set; }

        [DataMember(Name = "TrustBankAccountGuid", EmitDefaultValue = false)]
        public Guid? TrustBankAccountGuid { get; set; }

        [DataMember(Name = "TransactionNumber", EmitDefaultValue = false)]
        public string TransactionNumber { get; set; }

        [DataMember(Name = "TransactionDate", EmitDefaultValue = false)]
        public DateTime? TransactionDate { get; set; }

        [DataMember(Name = "EntryDate", EmitDefaultValue = false)]
        public DateTime? EntryDate { get; set; }

        [DataMember(Name = "AutoNumber", EmitDefaultValue = false)]
        public int? AutoNumber { get; set; }

        [DataMember(Name = "Memo", EmitDefaultValue = false)]
        public string Memo { get; set; }

        /// <summary>
        /// Reconciled is an int? here, unlike the bool? of the same key in
        /// CreateTrustTransactionViewOnly, so it carries a number. A value of 0 is still emitted,
        /// because only null counts as the default.
        /// </summary>
        [DataMember(Name = "Reconciled", EmitDefaultValue = false)]
        public int? Reconciled { get; set; }

        [DataMember(Name = "TotalAmount", EmitDefaultValue = false)]
        public double? TotalAmount { get; set; }

        [DataMember(Name = "SemaphoreGuid", EmitDefaultValue = false)]
        public Guid? SemaphoreGuid { get; set; }

        [DataMember(Name = "WarningAcknowledgments", EmitDefaultValue = false)]
        public List<int?> WarningAcknowledgments { get; set; }

        /// <summary>
        /// Each receipt has its own TransactionDate and EntryDate, separate from those on the
        /// deposit. A null list is omitted entirely.
        /// </summary>
        [DataMember(Name = "Receipts", EmitDefaultValue = false)]
        public List<CreateTrustreceipt> Receipts { get; set; }
    }
}
