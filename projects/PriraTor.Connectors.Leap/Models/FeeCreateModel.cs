using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// FeeCreateModel
    /// </summary>
    [DataContract]
    public class FeeCreateModel
    {
        /// <summary>
        /// Gets or Sets TransactionDate
        /// </summary>
        [DataMember(Name = "TransactionDate", EmitDefaultValue = false)]
        public DateTime? TransactionDate { get; set; }

        /// <summary>
        /// Gets or Sets RateId
        /// </summary>
        [DataMember(Name = "RateId", EmitDefaultValue = false)]
        public int? RateId { get; set; }

        /// <summary>
        /// Gets or Sets RatePerHour
        /// </summary>
        [DataMember(Name = "RatePerHour", EmitDefaultValue = false)]
        public double? RatePerHour { get; set; }

        /// <summary>
        /// Gets or Sets SecondsElapsed
        /// </summary>
        [DataMember(Name = "SecondsElapsed", EmitDefaultValue = false)]
        public int? SecondsElapsed { get; set; }

        /// <summary>
        /// Gets or Sets SecondsPerUnit
        /// </summary>
        [DataMember(Name = "SecondsPerUnit", EmitDefaultValue = false)]
        public int? SecondsPerUnit { get; set; }

        /// <summary>
        /// Gets or Sets FeeUnits
        /// </summary>
        [DataMember(Name = "FeeUnits", EmitDefaultValue = false)]
        public int? FeeUnits { get; set; }

        /// <summary>
        /// Gets or Sets FeeHoursQuantity
        /// </summary>
        [DataMember(Name = "FeeHoursQuantity", EmitDefaultValue = false)]
        public double? FeeHoursQuantity { get; set; }

        /// <summary>
        /// Gets or Sets Timed
        /// </summary>
        [DataMember(Name = "Timed", EmitDefaultValue = false)]
        public bool? Timed { get; set; }

        /// <summary>
        /// Gets or Sets CalculationMode
        /// </summary>
        [DataMember(Name = "CalculationMode", EmitDefaultValue = false)]
        public int? CalculationMode { get; set; }

        /// <summary>
        /// Gets or Sets IncTax
        /// </summary>
        [DataMember(Name = "IncTax", EmitDefaultValue = false)]
        public bool? IncTax { get; set; }

        /// <summary>
        /// Gets or Sets TotalIncTax
        /// </summary>
        [DataMember(Name = "TotalIncTax", EmitDefaultValue = false)]
        public double? TotalIncTax { get; set; }

        /// <summary>
        /// Gets or Sets TotalExTax
        /// </summary>
        [DataMember(Name = "TotalExTax", EmitDefaultValue = false)]
        public double? TotalExTax { get; set; }

        /// <summary>
        /// Gets or Sets TotalTax
        /// </summary>
        [DataMember(Name = "TotalTax", EmitDefaultValue = false)]
        public double? TotalTax { get; set; }

        /// <summary>
        /// Gets or Sets BillingDescription
        /// </summary>
        [DataMember(Name = "BillingDescription", EmitDefaultValue = false)]
        public string BillingDescription { get; set; }

        /// <summary>
        /// Gets or Sets Memo
        /// </summary>
        [DataMember(Name = "Memo", EmitDefaultValue = false)]
        public string Memo { get; set; }

        /// <summary>
        /// Gets or Sets BillingMode
        /// </summary>
        [DataMember(Name = "BillingMode", EmitDefaultValue = false)]
        public int? BillingMode { get; set; }

        /// <summary>
        /// Gets or Sets ExternalURL
        /// </summary>
        [DataMember(Name = "ExternalURL", EmitDefaultValue = false)]
        public string ExternalURL { get; set; }

        /// <summary>
        /// Gets or Sets ExternalJSON
        /// </summary>
        [DataMember(Name = "ExternalJSON", EmitDefaultValue = false)]
        public string ExternalJSON { get; set; }

        /// <summary>
        /// Gets or Sets FunctionGroupId
        /// </summary>
        [DataMember(Name = "FunctionGroupId", EmitDefaultValue = false)]
        public Guid? FunctionGroupId { get; set; }

        /// <summary>
        /// Gets or Sets FeeId
        /// </summary>
        [DataMember(Name = "FeeId", EmitDefaultValue = false)]
        public Guid? FeeId { get; set; }

        /// <summary>
        /// Gets or Sets MatterId
        /// </summary>
        [DataMember(Name = "MatterId", EmitDefaultValue = false)]
        public Guid? MatterId { get; set; }

        /// <summary>
        /// Gets or Sets TaxCodeId
        /// </summary>
        [DataMember(Name = "TaxCodeId", EmitDefaultValue = false)]
        public Guid? TaxCodeId { get; set; }

        /// <summary>
        /// Gets or Sets TaskCodeId
        /// </summary>
        [DataMember(Name = "TaskCodeId", EmitDefaultValue = false)]
        public Guid? TaskCodeId { get; set; }

        /// <summary>
        /// Gets or Sets WorkDoneByStaffId
        /// </summary>
        [DataMember(Name = "WorkDoneByStaffId", EmitDefaultValue = false)]
        public Guid? WorkDoneByStaffId { get; set; }

        /// <summary>
        /// Gets or Sets AttributeFeesToStaffId
        /// </summary>
        [DataMember(Name = "AttributeFeesToStaffId", EmitDefaultValue = false)]
        public Guid? AttributeFeesToStaffId { get; set; }
    }
}
