/*
 * Carries one fee entry of a recurring matter between C# and camelCase JSON. It covers rate and
 * time inputs, tax totals, billing settings, staff links, a long run of la-prefixed fields,
 * external data and warning acknowledgements. Each property is nullable and omitted from the
 * output when null. The class does no arithmetic, so the time, rate, unit and total values are
 * only stored side by side and can be set inconsistently.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class RecurringMatterFee
    {
        #region "Core members"
        [DataMember(Name = "feeGuid", EmitDefaultValue = false)]
        public Guid? FeeGuid { get; set; }

        [DataMember(Name = "matterGuid", EmitDefaultValue = false)]
        public Guid? MatterGuid { get; set; }

        [DataMember(Name = "taxCodeGuid", EmitDefaultValue = false)]
        public Guid? TaxCodeGuid { get; set; }

        [DataMember(Name = "taskCodeGuid", EmitDefaultValue = false)]
        public Guid? TaskCodeGuid { get; set; }

        [DataMember(Name = "transactionDate", EmitDefaultValue = false)]
        public DateTime? TransactionDate { get; set; }

        /// <summary>
        /// RateId and RatePerHour are separate values; setting one neither fills nor checks the
        /// other.
        /// </summary>
        [DataMember(Name = "rateId", EmitDefaultValue = false)]
        public int? RateId { get; set; }

        [DataMember(Name = "ratePerHour", EmitDefaultValue = false)]
        public double? RatePerHour { get; set; }

        /// <summary>
        /// SecondsElapsed, SecondsPerUnit and FeeUnits are independent ints. For example, 1800
        /// elapsed seconds at 360 seconds per unit gives 5 units only if the caller also sets
        /// FeeUnits to 5, since nothing here divides one by the other.
        /// </summary>
        [DataMember(Name = "secondsElapsed", EmitDefaultValue = false)]
        public int? SecondsElapsed { get; set; }

        [DataMember(Name = "secondsPerUnit", EmitDefaultValue = false)]
        public int? SecondsPerUnit { get; set; }

        [DataMember(Name = "feeUnits", EmitDefaultValue = false)]
        public int? FeeUnits { get; set; }

        /// <summary>
        /// FeeHoursQuantity is a double kept apart from SecondsElapsed, so 1800 seconds and 0.5
        /// hours are never reconciled by this class.
        /// </summary>
        [DataMember(Name = "feeHoursQuantity", EmitDefaultValue = false)]
        public double? FeeHoursQuantity { get; set; }

        /// <summary>
        /// Timed, CalculationMode and IncTax are nullable ints rather than bools or enums. A value
        /// of 0 is written, and any number is accepted.
        /// </summary>
        [DataMember(Name = "timed", EmitDefaultValue = false)]
        public int? Timed { get; set; }

        [DataMember(Name = "calculationMode", EmitDefaultValue = false)]
        public int? CalculationMode { get; set; }

        [DataMember(Name = "incTax", EmitDefaultValue = false)]
        public int? IncTax { get; set; }

        /// <summary>
        /// TotalIncTax, TotalExTax and TotalTax are stored separately as doubles, so their sum is
        /// neither checked nor exact to the cent.
        /// </summary>
        [DataMember(Name = "totalIncTax", EmitDefaultValue = false)]
        public double? TotalIncTax { get; set; }

        [DataMember(Name = "totalExTax", EmitDefaultValue = false)]
        public double? TotalExTax { get; set; }

        [DataMember(Name = "totalTax", EmitDefaultValue = false)]
        public double? TotalTax { get; set; }

        [DataMember(Name = "billingDescription", EmitDefaultValue = false)]
        public string BillingDescription { get; set; }

        [DataMember(Name = "memo", EmitDefaultValue = false)]
        public string Memo { get; set; }

        [DataMember(Name = "billingMode", EmitDefaultValue = false)]
        public int? BillingMode { get; set; }

        /// <summary>
        /// The two staff Guid? fields are distinct, and either may be set alone. A JSON value for
        /// them that is not a GUID fails on read.
        /// </summary>
        [DataMember(Name = "workDoneByStaffGuid", EmitDefaultValue = false)]
        public Guid? WorkDoneByStaffGuid { get; set; }

        [DataMember(Name = "attributeFeesToStaffGuid", EmitDefaultValue = false)]
        public Guid? AttributeFeesToStaffGuid { get; set; }

        [DataMember(Name = "laActivityTypeCode", EmitDefaultValue = false)]
        public string LaActivityTypeCode { get; set; }

        [DataMember(Name = "laActivityTypeDescription", EmitDefaultValue = false)]
        public string LaActivityTypeDescription { get; set; }

        [DataMember(Name = "laBillingStage", EmitDefaultValue = false)]
        public int? LaBillingStage { get; set; }

        [DataMember(Name = "matterBillingMode", EmitDefaultValue = false)]
        public int? MatterBillingMode { get; set; }

        /// <summary>
        /// LaAdjFeePercent is a double with no range check, so any number passes through.
        /// </summary>
        [DataMember(Name = "laAdjFeePercent", EmitDefaultValue = false)]
        public double? LaAdjFeePercent { get; set; }

        [DataMember(Name = "laCourtType", EmitDefaultValue = false)]
        public string LaCourtType { get; set; }

        [DataMember(Name = "laMedSessionAmt", EmitDefaultValue = false)]
        public int? LaMedSessionAmt { get; set; }

        [DataMember(Name = "laMedTime", EmitDefaultValue = false)]
        public int? LaMedTime { get; set; }

        [DataMember(Name = "laHearingType", EmitDefaultValue = false)]
        public string LaHearingType { get; set; }

        [DataMember(Name = "laPersonAttending", EmitDefaultValue = false)]
        public string LaPersonAttending { get; set; }

        [DataMember(Name = "laCCCaseNo", EmitDefaultValue = false)]
        public string LaCCCaseNo { get; set; }

        [DataMember(Name = "laCCOffenceClass", EmitDefaultValue = false)]
        public string LaCCOffenceClass { get; set; }

        [DataMember(Name = "laCCTrialTypeId", EmitDefaultValue = false)]
        public string LaCCTrialTypeId { get; set; }

        /// <summary>
        /// These values are typed as string, not number, so no numeric parsing happens. An empty
        /// string is written, and only null is dropped.
        /// </summary>
        [DataMember(Name = "laCCTrialLenInDays", EmitDefaultValue = false)]
        public string LaCCTrialLenInDays { get; set; }

        [DataMember(Name = "laCCPpe", EmitDefaultValue = false)]
        public string LaCCPpe { get; set; }

        [DataMember(Name = "laCCNumberOfDefendants", EmitDefaultValue = false)]
        public string LaCCNumberOfDefendants { get; set; }

        [DataMember(Name = "laCCCommitalForTrial", EmitDefaultValue = false)]
        public string LaCCCommitalForTrial { get; set; }

        /// <summary>
        /// The start and end dates are independent, and nothing here requires the end to follow the
        /// start.
        /// </summary>
        [DataMember(Name = "laCCTrialStartDate", EmitDefaultValue = false)]
        public DateTime? LaCCTrialStartDate { get; set; }

        [DataMember(Name = "laCCTrialEndDate", EmitDefaultValue = false)]
        public DateTime? LaCCTrialEndDate { get; set; }

        [DataMember(Name = "externalUrl", EmitDefaultValue = false)]
        public string ExternalUrl { get; set; }

        /// <summary>
        /// Nested JSON in ExternalJson stays a single escaped string value.
        /// </summary>
        [DataMember(Name = "externalJson", EmitDefaultValue = false)]
        public string ExternalJson { get; set; }

        /// <summary>
        /// Only a null list is omitted; an empty list is written as [], and null entries are
        /// written as null.
        /// </summary>
        [DataMember(Name = "warningAcknowledgements", EmitDefaultValue = false)]
        public List<int?> WarningAcknowledgements { get; set; }

        [DataMember(Name = "appId", EmitDefaultValue = false)]
        public int? AppId { get; set; }
        #endregion
    }
}
