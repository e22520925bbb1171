using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// One entry in TaxCode.TaxCodeSplits.
    /// </summary>
    [DataContract]
    /// <summary>
    /// Tax Code Splits
    /// </summary>
    public class TaxCodeSplitLADS
    {
        /// <summary>
        /// The attached tax code id
        /// </summary>
        [DataMember(Name = "TaxCodeGUID", EmitDefaultValue = false)]
        public Guid? TaxCodeGUID { get; set; }
        /// <summary>
        /// Sequence
        /// </summary>
        [DataMember(Name = "Sequence", EmitDefaultValue = false)]
        public int? Sequence { get; set; }
    }
}
