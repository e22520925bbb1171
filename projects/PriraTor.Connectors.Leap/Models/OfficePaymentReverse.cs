/*
 * Describes an office-payment reversal as header fields, payment type details, a list of
 * OfficePaymentItemReverse lines and a list of warning acknowledgments. Every member is optional
 * and omitted from serialized output when null, so a sender includes only the members it sets.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class OfficePaymentReverse
    {
        [DataMember(Name = "OfficePaymentGUID", EmitDefaultValue = false)]
        public Nullable<Guid> OfficePaymentGUID { get; set; }

        [DataMember(Name = "BankAccountGUID", EmitDefaultValue = false)]
        public Nullable<Guid> BankAccountGUID { get; set; }

        [DataMember(Name = "PaymentTypeGUID", EmitDefaultValue = false)]
        public Nullable<Guid> PaymentTypeGUID { get; set; }

        /// <summary>
        /// TransactionDate here is Nullable&lt;DateTime&gt;, while OfficePaymentInitialisation
        /// carries the same wire name as a string.
        /// </summary>
        [DataMember(Name = "TransactionDate", EmitDefaultValue = false)]
        public Nullable<DateTime> TransactionDate { get; set; }

        [DataMember(Name = "PaymentNumber", EmitDefaultValue = false)]
        public string PaymentNumber { get; set; }

        [DataMember(Name = "PayToAddressee", EmitDefaultValue = false)]
        public string PayToAddressee { get; set; }

        [DataMember(Name = "PaymentTypeName", EmitDefaultValue = false)]
        public string PaymentTypeName { get; set; }

        [DataMember(Name = "PaymentTypeId", EmitDefaultValue = false)]
        public Nullable<int> PaymentTypeId { get; set; }

        [DataMember(Name = "ReversedOrReversal", EmitDefaultValue = false)]
        public Nullable<bool> ReversedOrReversal { get; set; }

        [DataMember(Name = "PaymentProcessed", EmitDefaultValue = false)]
        public Nullable<bool> PaymentProcessed { get; set; }

        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]
        public Nullable<Int64> RowVersion { get; set; }

        /// <summary>
        /// AutoNumber is a Nullable&lt;bool&gt; in this model but an int in
        /// OfficePaymentInitialisation and OfficeReceipt.
        /// </summary>
        [DataMember(Name = "AutoNumber", EmitDefaultValue = false)]
        public Nullable<bool> AutoNumber { get; set; }

        [DataMember(Name = "ReverseeGUID", EmitDefaultValue = false)]
        public Nullable<Guid> ReverseeGUID { get; set; }

        [DataMember(Name = "Void", EmitDefaultValue = false)]
        public Nullable<bool> Void { get; set; }

        [DataMember(Name = "PaymentTypeDetails", EmitDefaultValue = false)]
        public PaymentTypeDetail PaymentTypeDetails { get; set; }

        [DataMember(Name = "OfficePaymentItems", EmitDefaultValue = false)]
        public List<OfficePaymentItemReverse> OfficePaymentItems { get; set; }

        /// <summary>
        /// Each entry is itself nullable, so the list can hold null entries. The list as a whole is
        /// dropped only when it is null, and an empty list is still written.
        /// </summary>
        [DataMember(Name = "WarningAcknowledgments", EmitDefaultValue = false)]
        public List<Nullable<int>> WarningAcknowledgments { get; set; }

        [DataMember(Name = "PayToName", EmitDefaultValue = false)]
        public string PayToName { get; set; }
    }
}
