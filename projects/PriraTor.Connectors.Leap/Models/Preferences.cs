/*
 * Holds office-level billing, tax and payment settings as a data contract with wire names equal to
 * the property names. Every member is nullable with EmitDefaultValue = false, so an unset setting
 * is dropped from the output instead of being sent as a default. Several switches are carried as
 * int? rather than bool?, so callers must compare numbers for those switches, not true or false.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// Under DataContract serialization only members carrying DataMember are included, so a
    /// property added without that attribute is silently left out of the wire format.
    /// </summary>
    [DataContract]
    public class Preferences
    {
        [DataMember(Name = "InvoiceLayoutGUID", EmitDefaultValue = false)]
        public Guid? InvoiceLayoutGUID { get; set; }
        [DataMember(Name = "GSTTaxCodeGUID", EmitDefaultValue = false)]
        public Guid? GSTTaxCodeGUID { get; set; }
        /// <summary>
        /// A raw integer code with no enum mapping here; whatever number is received is passed
        /// through unchanged.
        /// </summary>
        [DataMember(Name = "GSTAccountingBasis", EmitDefaultValue = false)]
        public int? GSTAccountingBasis { get; set; }
        [DataMember(Name = "InvoiceApplyGstAd", EmitDefaultValue = false)]
        public bool? InvoiceApplyGstAd { get; set; }
        [DataMember(Name = "InvoiceApplyGstCodeRec", EmitDefaultValue = false)]
        public bool? InvoiceApplyGstCodeRec { get; set; }
        [DataMember(Name = "InvoiceApplyGstDisbJournal", EmitDefaultValue = false)]
        public bool? InvoiceApplyGstDisbJournal { get; set; }
        [DataMember(Name = "InvoiceApplyGstPay", EmitDefaultValue = false)]
        public bool? InvoiceApplyGstPay { get; set; }
        [DataMember(Name = "GstXeroTaxCodeExpenseGUID", EmitDefaultValue = false)]
        public Guid? GstXeroTaxCodeExpenseGUID { get; set; }
        /// <summary>
        /// Stored as a double with no range check or rounding in this type.
        /// </summary>
        [DataMember(Name = "LateFeesInterestRatePercent", EmitDefaultValue = false)]
        public double? LateFeesInterestRatePercent { get; set; }
        [DataMember(Name = "InvoiceTerm", EmitDefaultValue = false)]
        public int? InvoiceTerm { get; set; }
        [DataMember(Name = "ExternalAccountingPlatform", EmitDefaultValue = false)]
        public int? ExternalAccountingPlatform { get; set; }
        [DataMember(Name = "CountryCode", EmitDefaultValue = false)]
        public int? CountryCode { get; set; }
        /// <summary>
        /// An int? rather than a bool?, like RapidPayUseOfficeFooters below, so tests against it
        /// must use numeric values.
        /// </summary>
        [DataMember(Name = "RapidPayTurnedOn", EmitDefaultValue = false)]
        public int? RapidPayTurnedOn { get; set; }
        [DataMember(Name = "RapidPayUseOfficeFooters", EmitDefaultValue = false)]
        public int? RapidPayUseOfficeFooters { get; set; }
        [DataMember(Name = "GLAccountCodeLNTXero", EmitDefaultValue = false)]
        public string GLAccountCodeLNTXero { get; set; }
        [DataMember(Name = "RapidPayURL", EmitDefaultValue = false)]
        public string RapidPayURL { get; set; }
        [DataMember(Name = "RapidPayBillerCode", EmitDefaultValue = false)]
        public string RapidPayBillerCode { get; set; }
        /// <summary>
        /// No conversion is done here; a zero or null value reaches callers as is, and any division
        /// by it must guard against zero.
        /// </summary>
        [DataMember(Name = "SecondsPerUnit", EmitDefaultValue = false)]
        public int? SecondsPerUnit { get; set; }
        [DataMember(Name = "LateFeesCompoundInterest", EmitDefaultValue = false)]
        public bool? LateFeesCompoundInterest { get; set; }
        [DataMember(Name = "InvoicesIncludeNotBillable", EmitDefaultValue = false)]
        public bool? InvoicesIncludeNotBillable { get; set; }
    }
}
