using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// A summary of an invoice with the basic information
    /// </summary>
    [DataContract]
    public class OfficeInvoiceSummary
    {
        /// <summary>
        /// Gets or Sets InvoiceStatus
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public enum InvoiceStatusEnum
        {
            /// <summary>
            /// Enum DraftUnapproved for value: Draft_Unapproved
            /// </summary>
            [EnumMember(Value = "Draft_Unapproved")]
            DraftUnapproved = 1,
            /// <summary>
            /// Enum DraftApproved for value: Draft_Approved
            /// </summary>
            [EnumMember(Value = "Draft_Approved")]
            DraftApproved = 2,
            /// <summary>
            /// Enum Finalised for value: Finalised
            /// </summary>
            [EnumMember(Value = "Finalised")]
            Finalised = 3
        }

        /// <summary>
        /// Gets or Sets InvoiceStatus
        /// </summary>
        [DataMember(Name = "InvoiceStatus", EmitDefaultValue = false)]
        public InvoiceStatusEnum? InvoiceStatus { get; set; }

        /// <summary>
        /// Gets or Sets InvoiceId
        /// </summary>
        [DataMember(Name = "InvoiceId", EmitDefaultValue = false)]
        public Guid? InvoiceId { get; set; }

        /// <summary>
        /// Gets or Sets TransactionDate
        /// </summary>
        [DataMember(Name = "TransactionDate", EmitDefaultValue = false)]
        public DateTime? TransactionDate { get; set; }

        /// <summary>
        /// Gets or Sets TransactionNumber
        /// </summary>
        [DataMember(Name = "TransactionNumber", EmitDefaultValue = false)]
        public string TransactionNumber { get; set; }

        /// <summary>
        /// Gets or Sets MatterNumber
        /// </summary>
        [DataMember(Name = "MatterNumber", EmitDefaultValue = false)]
        public string MatterNumber { get; set; }

        /// <summary>
        /// Gets or Sets CardDescription
        /// </summary>
        [DataMember(Name = "CardDescription", EmitDefaultValue = false)]
        public string CardDescription { get; set; }

        /// <summary>
        /// Gets or Sets TotalIncTax
        /// </summary>
        [DataMember(Name = "TotalIncTax", EmitDefaultValue = false)]
        public double? TotalIncTax { get; set; }

        /// <summary>
        /// Gets or Sets BalanceDue
        /// </summary>
        [DataMember(Name = "BalanceDue", EmitDefaultValue = false)]
        public double? BalanceDue { get; set; }

        /// <summary>
        /// Gets or Sets TotalApplied
        /// </summary>
        [DataMember(Name = "TotalApplied", EmitDefaultValue = false)]
        public double? TotalApplied { get; set; }

        /// <summary>
        /// Gets or Sets AdjustmentsIncTax
        /// </summary>
        [DataMember(Name = "AdjustmentsIncTax", EmitDefaultValue = false)]
        public double? AdjustmentsIncTax { get; set; }

        /// <summary>
        /// Gets or Sets FeesAmountIncTax
        /// </summary>
        [DataMember(Name = "FeesAmountIncTax", EmitDefaultValue = false)]
        public double? FeesAmountIncTax { get; set; }

        /// <summary>
        /// Gets or Sets FeesAmountExTax
        /// </summary>
        [DataMember(Name = "FeesAmountExTax", EmitDefaultValue = false)]
        public double? FeesAmountExTax { get; set; }

        /// <summary>
        /// Gets or Sets FeesAmountTax
        /// </summary>
        [DataMember(Name = "FeesAmountTax", EmitDefaultValue = false)]
        public double? FeesAmountTax { get; set; }

        /// <summary>
        /// Gets or Sets DisbAmountIncTax
        /// </summary>
        [DataMember(Name = "DisbAmountIncTax", EmitDefaultValue = false)]
        public double? DisbAmountIncTax { get; set; }

        /// <summary>
        /// Gets or Sets DisbAmountExTax
        /// </summary>
        [DataMember(Name = "DisbAmountExTax", EmitDefaultValue = false)]
        public double? DisbAmountExTax { get; set; }

        /// <summary>
        /// Gets or Sets DisbAmountTax
        /// </summary>
        [DataMember(Name = "DisbAmountTax", EmitDefaultValue = false)]
        public double? DisbAmountTax { get; set; }

        /// <summary>
        /// Gets or Sets MatterId
        /// </summary>
        [DataMember(Name = "MatterId", EmitDefaultValue = false)]
        public Guid? MatterId { get; set; }

        /// <summary>
        /// Gets or Sets DeletedDate
        /// </summary>
        [DataMember(Name = "DeletedDate", EmitDefaultValue = false)]
        public DateTime? DeletedDate { get; set; }

        /// <summary>
        /// Gets or Sets ReversedOrReversal
        /// </summary>
        [DataMember(Name = "ReversedOrReversal", EmitDefaultValue = false)]
        public bool? ReversedOrReversal { get; set; }

        /// <summary>
        /// Gets or Sets ReversedDate
        /// </summary>
        [DataMember(Name = "ReversedDate", EmitDefaultValue = false)]
        public DateTime? ReversedDate { get; set; }

        /// <summary>
        /// Gets or Sets StaffActingId
        /// </summary>
        [DataMember(Name = "StaffActingId", EmitDefaultValue = false)]
        public Guid? StaffActingId { get; set; }

        /// <summary>
        /// Gets or Sets StaffActingName
        /// </summary>
        [DataMember(Name = "StaffActingName", EmitDefaultValue = false)]
        public string StaffActingName { get; set; }

        /// <summary>
        /// Gets or Sets StaffActingInitials
        /// </summary>
        [DataMember(Name = "StaffActingInitials", EmitDefaultValue = false)]
        public string StaffActingInitials { get; set; }

        /// <summary>
        /// Gets or Sets StaffResponsibleId
        /// </summary>
        [DataMember(Name = "StaffResponsibleId", EmitDefaultValue = false)]
        public Guid? StaffResponsibleId { get; set; }

        /// <summary>
        /// Gets or Sets StaffResponsibleName
        /// </summary>
        [DataMember(Name = "StaffResponsibleName", EmitDefaultValue = false)]
        public string StaffResponsibleName { get; set; }

        /// <summary>
        /// Gets or Sets StaffResponsibleInitials
        /// </summary>
        [DataMember(Name = "StaffResponsibleInitials", EmitDefaultValue = false)]
        public string StaffResponsibleInitials { get; set; }

        /// <summary>
        /// Gets or Sets StaffCreditId
        /// </summary>
        [DataMember(Name = "StaffCreditId", EmitDefaultValue = false)]
        public Guid? StaffCreditId { get; set; }

        /// <summary>
        /// Gets or Sets StaffCreditName
        /// </summary>
        [DataMember(Name = "StaffCreditName", EmitDefaultValue = false)]
        public string StaffCreditName { get; set; }

        /// <summary>
        /// Gets or Sets StaffCreditInitials
        /// </summary>
        [DataMember(Name = "StaffCreditInitials", EmitDefaultValue = false)]
        public string StaffCreditInitials { get; set; }

        /// <summary>
        /// Gets or Sets MatterTypeId
        /// </summary>
        [DataMember(Name = "MatterTypeId", EmitDefaultValue = false)]
        public string MatterTypeId { get; set; }

        /// <summary>
        /// Gets or Sets MatterType
        /// </summary>
        [DataMember(Name = "MatterType", EmitDefaultValue = false)]
        public string MatterType { get; set; }

        /// <summary>
        /// Gets or Sets AbsSeqNumber
        /// </summary>
        [DataMember(Name = "AbsSeqNumber", EmitDefaultValue = false)]
        public int? AbsSeqNumber { get; set; }

    }

}
