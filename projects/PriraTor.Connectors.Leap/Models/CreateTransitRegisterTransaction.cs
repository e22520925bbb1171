/*
 * Holds the fields of a transit register transaction as a data contract. A serializer that honours
 * DataContract and DataMember attributes writes each property under its Name key and skips any
 * property left null. Every value type is nullable, so a caller can send a partial record. An
 * unset Amount disappears from the payload, but Amount = 0 is still written, because the default
 * of double? is null, not 0.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract()]
    public partial class CreateTransitRegisterTransaction
    {
        [DataMember(Name = "TransactionId", EmitDefaultValue = false)]
        public Guid? TransactionId { get; set; }

        [DataMember(Name = "MatterId", EmitDefaultValue = false)]
        public Guid? MatterId { get; set; }

        [DataMember(Name = "ReceivedFrom", EmitDefaultValue = false)]
        public string ReceivedFrom { get; set; }

        [DataMember(Name = "PaymentTypeName", EmitDefaultValue = false)]
        public string PaymentTypeName { get; set; }

        [DataMember(Name = "PaymentTypeGuid", EmitDefaultValue = false)]
        public Guid? PaymentTypeGuid { get; set; }

        [DataMember(Name = "PaymentTypeId", EmitDefaultValue = false)]
        public int? PaymentTypeId { get; set; }

        [DataMember(Name = "Amount", EmitDefaultValue = false)]
        public double? Amount { get; set; }

        [DataMember(Name = "Reason", EmitDefaultValue = false)]
        public string Reason { get; set; }

        [DataMember(Name = "Paid", EmitDefaultValue = false)]
        public bool? Paid { get; set; }

        /// <summary>
        /// The wire key is Paid_To while the property is PaidTo. Renaming the property leaves the
        /// payload unchanged, but editing the Name string changes the key that is sent and read.
        /// </summary>
        [DataMember(Name = "Paid_To", EmitDefaultValue = false)]
        public string PaidTo { get; set; }

        [DataMember(Name = "TransactionNumber", EmitDefaultValue = false)]
        public string TransactionNumber { get; set; }

        [DataMember(Name = "ReceivedDate", EmitDefaultValue = false)]
        public DateTime? ReceivedDate { get; set; }

        [DataMember(Name = "PaidToDate", EmitDefaultValue = false)]
        public DateTime? PaidToDate { get; set; }

        [DataMember(Name = "EntryDate", EmitDefaultValue = false)]
        public DateTime? EntryDate { get; set; }

        [DataMember(Name = "PaymentTypeDetail", EmitDefaultValue = false)]
        public PaymentTypeDetail PaymentTypeDetail { get; set; }

        /// <summary>
        /// A null list is omitted. An empty list is not the default value, so it is still emitted.
        /// </summary>
        [DataMember(Name = "WarningAcknowledgments", EmitDefaultValue = false)]
        public List<int?> WarningAcknowledgments { get; set; }
    }
}
