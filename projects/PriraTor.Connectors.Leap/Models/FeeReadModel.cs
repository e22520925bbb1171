/*
 * Describes a fee as received, with rate, elapsed-time and unit fields, tax totals, invoice links
 * and a block of LA-prefixed fields. Like the other fee models it is an opt-in data contract whose
 * properties are all nullable or reference types. Any key missing from the payload leaves its
 * property null, so callers must check HasValue or null before use. When written back out,
 * EmitDefaultValue = false omits only null members, so zeros, false and empty strings still
 * appear.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// Members are matched by the Name in each DataMember, not by the property name, so a property
    /// can be renamed without changing the payload, while changing a Name changes it.
    /// </summary>
    [DataContract]
    public class FeeReadModel
    {
        [DataMember(Name = "TransactionDate", EmitDefaultValue = false)]
        public DateTime? TransactionDate { get; set; }
        [DataMember(Name = "TransactionNumber", EmitDefaultValue = false)]
        public String TransactionNumber { get; set; }
        [DataMember(Name = "Deleted", EmitDefaultValue = false)]
        public bool? Deleted { get; set; }
        [DataMember(Name = "DeletedDate", EmitDefaultValue = false)]
        public DateTime? DeletedDate { get; set; }
        [DataMember(Name = "DeletedDetails", EmitDefaultValue = false)]
        public String DeletedDetails { get; set; }
        [DataMember(Name = "RateId", EmitDefaultValue = false)]
        public int? RateId { get; set; }
        /// <summary>
        /// Rates and totals here are Double?, so they carry binary floating-point rounding; sums
        /// such as 0.1 + 0.2 do not come out exactly 0.3, and comparisons of money values need that
        /// in mind.
        /// </summary>
        [DataMember(Name = "RatePerHour", EmitDefaultValue = false)]
        public Double? RatePerHour { get; set; }
        /// <summary>
        /// SecondsElapsed, SecondsPerUnit and FeeUnits are independent nullable ints; nothing in
        /// this class computes one from the others, so each holds whatever the payload supplied.
        /// </summary>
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
        /// RowVersion is a 64-bit value under the key "RowVersion", separate from the int? member
        /// under "RecordVersion" further down; the two are distinct keys and neither is derived
        /// from the other.
        /// </summary>
        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]
        public Int64? RowVersion { get; set; }
        [DataMember(Name = "TaxCode", EmitDefaultValue = false)]
        public String TaxCode { get; set; }
        [DataMember(Name = "TaskName", EmitDefaultValue = false)]
        public String TaskName { get; set; }
        [DataMember(Name = "InvoiceTransactionNumber", EmitDefaultValue = false)]
        public String InvoiceTransactionNumber { get; set; }
        [DataMember(Name = "RecordVersion", EmitDefaultValue = false)]
        public int? RecordVersion { get; set; }
        /// <summary>
        /// The LA-prefixed members are passed through as given. Several that read as counts,
        /// lengths or dates, such as LACCTrialLenInDays and LACCTrialStartDate, are typed as
        /// strings, so no number or date parsing happens in this class and a caller needing those
        /// values must parse them itself.
        /// </summary>
        [DataMember(Name = "LAActivityTypeCode", EmitDefaultValue = false)]
        public String LAActivityTypeCode { get; set; }
        [DataMember(Name = "LABillingStage", EmitDefaultValue = false)]
        public int? LABillingStage { get; set; }
        [DataMember(Name = "MatterBillingMode", EmitDefaultValue = false)]
        public int? MatterBillingMode { get; set; }
        [DataMember(Name = "LAAdjFeePercent", EmitDefaultValue = false)]
        public Double? LAAdjFeePercent { get; set; }
        [DataMember(Name = "LACourtType", EmitDefaultValue = false)]
        public String LACourtType { get; set; }
        [DataMember(Name = "LAActivityTypeDescription", EmitDefaultValue = false)]
        public String LAActivityTypeDescription { get; set; }
        /// <summary>
        /// LAMedSessionAmt and LAMedTime are int?, so they hold whole numbers only, unlike
        /// LAAdjFeePercent above, which is a Double?.
        /// </summary>
        [DataMember(Name = "LAMedSessionAmt", EmitDefaultValue = false)]
        public int? LAMedSessionAmt { get; set; }
        [DataMember(Name = "LAMedTime", EmitDefaultValue = false)]
        public int? LAMedTime { get; set; }
        [DataMember(Name = "LACCCaseNo", EmitDefaultValue = false)]
        public String LACCCaseNo { get; set; }
        [DataMember(Name = "LACCOffenceClass", EmitDefaultValue = false)]
        public String LACCOffenceClass { get; set; }
        [DataMember(Name = "LACCTrialTypeID", EmitDefaultValue = false)]
        public String LACCTrialTypeID { get; set; }
        [DataMember(Name = "LACCTrialLenInDays", EmitDefaultValue = false)]
        public String LACCTrialLenInDays { get; set; }
        [DataMember(Name = "LACCPPE", EmitDefaultValue = false)]
        public string LACCPPE { get; set; }
        [DataMember(Name = "LACCNumberOfDefendants", EmitDefaultValue = false)]
        public String LACCNumberOfDefendants { get; set; }
        [DataMember(Name = "LACCCommitalForTrial", EmitDefaultValue = false)]
        public String LACCCommitalForTrial { get; set; }
        [DataMember(Name = "LACCTrialStartDate", EmitDefaultValue = false)]
        public String LACCTrialStartDate { get; set; }
        [DataMember(Name = "LACCTrialEndDate", EmitDefaultValue = false)]
        public String LACCTrialEndDate { get; set; }
        [DataMember(Name = "ExternalURL", EmitDefaultValue = false)]
        public String ExternalURL { get; set; }
        [DataMember(Name = "ExternalJSON", EmitDefaultValue = false)]
        public String ExternalJSON { get; set; }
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
        /// InvoiceId exists only on this read shape; neither FeeItemModel nor FeeUpdateModel has a
        /// member for it, so it is not sent back through them.
        /// </summary>
        [DataMember(Name = "InvoiceId", EmitDefaultValue = false)]
        public Guid? InvoiceId { get; set; }
    }
}
