/*
 * Maps one tax code record to and from JSON, using each DataMember name as the wire key. All
 * members are nullable and marked EmitDefaultValue = false, so unset properties are left out of
 * the output and missing keys read back as null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    /// <summary>
    /// Tax Code
    /// </summary>
    public class TaxCode
    {
        /// <summary>
        /// Used if the TaxCode.ShowRatePercentIfZero is true
        /// </summary>
        [DataMember(Name = "RatePercent", EmitDefaultValue = false)]
        public double? RatePercent { get; set; }
        [DataMember(Name = "GLTaxCode", EmitDefaultValue = false)]
        public string GLTaxCode { get; set; }
        /// <summary>
        /// Named _TaxCode because C# forbids a member with the same name as its enclosing type; the
        /// Name argument still maps it to the JSON key TaxCode.
        /// </summary>
        [DataMember(Name = "TaxCode", EmitDefaultValue = false)]
        public string _TaxCode { get; set; }
        [DataMember(Name = "GLTaxCodeType", EmitDefaultValue = false)]
        public string GLTaxCodeType { get; set; }
        [DataMember(Name = "Deleted", EmitDefaultValue = false)]
        public bool? Deleted { get; set; }
        [DataMember(Name = "TaxCodeDescription", EmitDefaultValue = false)]
        public string TaxCodeDescription { get; set; }
        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]
        public long? RowVersion { get; set; }
        /// <summary>
        /// Each split is a TaxCodeSplitLADS holding a tax code GUID and a Sequence; the list stays
        /// null when the payload omits it.
        /// </summary>
        [DataMember(Name = "TaxCodeSplits", EmitDefaultValue = false)]
        public List<TaxCodeSplitLADS> TaxCodeSplits { get; set; }
        [DataMember(Name = "IsGroupTaxCode", EmitDefaultValue = false)]
        public bool? IsGroupTaxCode { get; set; }
        [DataMember(Name = "IsTaxCodeUsable", EmitDefaultValue = false)]
        public bool? IsTaxCodeUsable { get; set; }
        [DataMember(Name = "FirmId", EmitDefaultValue = false)]
        public Guid? FirmId { get; set; }
        [DataMember(Name = "TaxCodeId", EmitDefaultValue = false)]
        public Guid? TaxCodeId { get; set; }
    }
}
