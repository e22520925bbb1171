/*
 * Describes a task code as a data contract: its identifiers, billing description, rate, tax and
 * calculation settings. Each member is nullable or a reference type, so absent keys read as null
 * and null members are left out when the object is written.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class FeeTaskCode
    {
        [DataMember(Name = "TaskCodeId", EmitDefaultValue = false)]
        public Guid? TaskCodeId { get; set; }
        [DataMember(Name = "TaxCodeId", EmitDefaultValue = false)]
        public Guid? TaxCodeId { get; set; }
        [DataMember(Name = "NameFileAs", EmitDefaultValue = false)]
        public string NameFileAs { get; set; }
        [DataMember(Name = "BillingDescription", EmitDefaultValue = false)]
        public string BillingDescription { get; set; }
        /// <summary>
        /// A GroupOnInvoice of false is still emitted, since only null counts as the default for
        /// bool?.
        /// </summary>
        [DataMember(Name = "GroupOnInvoice", EmitDefaultValue = false)]
        public bool? GroupOnInvoice { get; set; }
        [DataMember(Name = "Deleted", EmitDefaultValue = false)]
        public bool? Deleted { get; set; }
        /// <summary>
        /// AmountRate is a double?, so rate values are subject to binary floating-point rounding
        /// when used in arithmetic.
        /// </summary>
        [DataMember(Name = "AmountRate", EmitDefaultValue = false)]
        public double? AmountRate { get; set; }
        [DataMember(Name = "InclusiveTax", EmitDefaultValue = false)]
        public bool? InclusiveTax { get; set; }
        [DataMember(Name = "RateId", EmitDefaultValue = false)]
        public int? RateId { get; set; }
        [DataMember(Name = "Timed", EmitDefaultValue = false)]
        public bool? Timed { get; set; }
        [DataMember(Name = "CalculationMode", EmitDefaultValue = false)]
        public int? CalculationMode { get; set; }
        /// <summary>
        /// CalculationScript is held as plain text; nothing in this class runs, parses or checks
        /// it.
        /// </summary>
        [DataMember(Name = "CalculationScript", EmitDefaultValue = false)]
        public string CalculationScript { get; set; }
        [DataMember(Name = "ImportedFrom", EmitDefaultValue = false)]
        public string ImportedFrom { get; set; }
        [DataMember(Name = "BillingMode", EmitDefaultValue = false)]
        public int? BillingMode { get; set; }
    }
}
