using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// Like the other models, this sends only the non-null members, so it can carry a partial
    /// create or update.
    /// </summary>
    [DataContract]
    /// <summary>
    /// Create or update a task code's fee
    /// </summary>
    public class TaskCodeFee
    {
        /// <summary>
        /// This is omitted when null. An empty string is not null and is sent.
        /// </summary>
        [DataMember(Name = "NameFileAs", EmitDefaultValue = false)]
        public string NameFileAs { get; set; }
        /// <summary>
        /// Description that will appear on invoices (if applicable)
        /// </summary>
        [DataMember(Name = "BillingDescription", EmitDefaultValue = false)]
        public string BillingDescription { get; set; }
        /// <summary>
        /// Group the fee on invoices
        /// </summary>
        [DataMember(Name = "GroupOnInvoice", EmitDefaultValue = false)]
        public bool? GroupOnInvoice { get; set; }
        /// <summary>
        /// Is the record deleted
        /// </summary>
        [DataMember(Name = "Deleted", EmitDefaultValue = false)]
        public bool? Deleted { get; set; }
        /// <summary>
        /// Fee amount
        /// </summary>
        [DataMember(Name = "AmountRate", EmitDefaultValue = false)]
        public double? AmountRate { get; set; }
        /// <summary>
        /// Is the amount inclusive of tax
        /// </summary>
        [DataMember(Name = "IncTax", EmitDefaultValue = false)]
        public bool? IncTax { get; set; }
        /// <summary>
        /// Time tracking mode to be associated
        /// </summary>
        [DataMember(Name = "Timed", EmitDefaultValue = false)]
        public bool? Timed { get; set; }
        /// <summary>
        /// Calculation mode for fee
        /// </summary>
        [DataMember(Name = "CalculationMode", EmitDefaultValue = false)]
        public Int32? CalculationMode { get; set; }
        /// <summary>
        /// Calculation script for the fee.
        /// </summary>
        [DataMember(Name = "CalculationScript", EmitDefaultValue = false)]
        public string CalculationScript { get; set; }
        /// <summary>
        /// Row version
        /// </summary>
        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]
        public long? RowVersion { get; set; }
        /// <summary>
        /// Billing mode: Holding (0), ToBeInvoiced (1) or Invoiced (2)
        /// </summary>
        [DataMember(Name = "BillingMode", EmitDefaultValue = false)]
        public Int32? BillingMode { get; set; }
        /// <summary>
        /// Task code id to be associated.
        /// </summary>
        [DataMember(Name = "TaskCodeId", EmitDefaultValue = false)]
        public Guid? TaskCodeId { get; set; }
        /// <summary>
        /// Specify if tax codes should be considered - Used for fees now with Tax Code:.MajorVersion =  2
        /// </summary>
        [DataMember(Name = "TaxCodeId", EmitDefaultValue = false)]
        public Guid? TaxCodeId { get; set; }
        /// <summary>
        /// Rate (1) or value (2)
        /// </summary>
        [DataMember(Name = "RateId", EmitDefaultValue = false)]
        public Int32? RateId { get; set; }
    }
}
