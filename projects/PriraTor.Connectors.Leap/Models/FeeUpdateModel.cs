/*
 * Shapes the body for changing one fee as an opt-in data contract whose members are all nullable
 * or reference types. Because EmitDefaultValue = false drops nulls, a caller can set only the
 * fields it wants and leave the rest unset, so their keys never appear in the payload. A member
 * set to false, zero or an empty string is still written. Clearing a value and leaving it out
 * therefore produce different payloads.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class FeeUpdateModel
    {
        [DataMember(Name = "TransactionDate", EmitDefaultValue = false)]
        public DateTime? TransactionDate { get; set; }
        /// <summary>
        /// Setting Deleted to false writes "Deleted": false rather than omitting the key, because
        /// the default of bool? is null.
        /// </summary>
        [DataMember(Name = "Deleted", EmitDefaultValue = false)]
        public bool? Deleted { get; set; }
        [DataMember(Name = "DeletedDate", EmitDefaultValue = false)]
        public DateTime? DeletedDate { get; set; }
        [DataMember(Name = "RateId", EmitDefaultValue = false)]
        public int? RateId { get; set; }
        [DataMember(Name = "RatePerHour", EmitDefaultValue = false)]
        public Double? RatePerHour { get; set; }
        [DataMember(Name = "SecondsElapsed", EmitDefaultValue = false)]
        public int? SecondsElapsed { get; set; }
        [DataMember(Name = "SecondsPerUnit", EmitDefaultValue = false)]
        public int? SecondsPerUnit { get; set; }
        [DataMember(Name = "FeeUnits", EmitDefaultValue = false)]
        public int? FeeUnits { get; set; }
        [DataMember(Name = "FeeHoursQuantity", EmitDefaultValue = false)]
        public Double? FeeHoursQuantity { get; set; }
        [DataMember(Name = "Timed", EmitDefaultValue = false)]
        public bool? Timed { get; set; }
        [DataMember(Name = "CalculationMode", EmitDefaultValue = false)]
        public int? CalculationMode { get; set; }
        [DataMember(Name = "IncTax", EmitDefaultValue = false)]
        public bool? IncTax { get; set; }
        [DataMember(Name = "TotalIncTax", EmitDefaultValue = false)]
        public Double? TotalIncTax { get; set; }
        [DataMember(Name = "TotalExTax", EmitDefaultValue = false)]
        public Double? TotalExTax { get; set; }
        [DataMember(Name = "TotalTax", EmitDefaultValue = false)]
        public Double? TotalTax { get; set; }
        [DataMember(Name = "BillingDescription", EmitDefaultValue = false)]
        public String BillingDescription { get; set; }
        [DataMember(Name = "Memo", EmitDefaultValue = false)]
        public String Memo { get; set; }
        [DataMember(Name = "BillingMode", EmitDefaultValue = false)]
        public int? BillingMode { get; set; }
        /// <summary>
        /// RowVersion is an Int64? under the key "RowVersion", the same key and type FeeReadModel
        /// uses, so a value read there can be copied here unchanged.
        /// </summary>
        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]
        public Int64? RowVersion { get; set; }
        [DataMember(Name = "ExternalURL", EmitDefaultValue = false)]
        public String ExternalURL { get; set; }
        [DataMember(Name = "ExternalJSON", EmitDefaultValue = false)]
        public String ExternalJSON { get; set; }
        /// <summary>
        /// SemaphoreGUID appears only on this model among the fee shapes, and its key is left out
        /// of the payload while it is null.
        /// </summary>
        [DataMember(Name = "SemaphoreGUID", EmitDefaultValue = false)]
        public Guid? SemaphoreGUID { get; set; }
        [DataMember(Name = "FunctionGroupId", EmitDefaultValue = false)]
        public Guid? FunctionGroupId { get; set; }
        [DataMember(Name = "FeeId", EmitDefaultValue = false)]
        public Guid? FeeId { get; set; }
        [DataMember(Name = "MatterId", EmitDefaultValue = false)]
        public Guid? MatterId { get; set; }
        [DataMember(Name = "TaxCodeId", EmitDefaultValue = false)]
        public Guid? TaxCodeId { get; set; }
        [DataMember(Name = "TaskCodeId", EmitDefaultValue = false)]
        public Guid? TaskCodeId { get; set; }
        [DataMember(Name = "WorkDoneByStaffId", EmitDefaultValue = false)]
        public Guid? WorkDoneByStaffId { get; set; }
        /// <summary>
        /// AttributeFeesToStaffId is carried here and on FeeItemModel but not on FeeReadModel, so
        /// its current value cannot be taken from a read model.
        /// </summary>
        [DataMember(Name = "AttributeFeesToStaffId", EmitDefaultValue = false)]
        public Guid? AttributeFeesToStaffId { get; set; }
    }
}
