using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary> 
    /// Represents storage for the InitialisationTaxCode at the server, in terms of properites (and optionally indexes) and constructors(set of property delegates.    <br/> 
    /// 
    /// </summary>
    [DataContract]
    public class InitialisationTaxCode
    {
        /// <summary> 
        /// TaxCodeGuid of the property   
        /// </summary> 
        [DataMember(Name = "TaxCodeGUID", EmitDefaultValue = false)]
        public Guid? TaxCodeGUID { get; set; }


        /// <summary> 
        /// RatePercent of the property   
        /// </summary> 
        [DataMember(Name = "RatePercent", EmitDefaultValue = false)]
        public double? RatePercent { get; set; }


        /// <summary> 
        /// TaxCodeDescription of the property   
        /// </summary> 
        [DataMember(Name = "TaxCodeDescription", EmitDefaultValue = false)]
        public string TaxCodeDescription { get; set; }


        /// <summary> 
        /// TaxCodeName of the property   
        /// </summary> 
        [DataMember(Name = "TaxCodeName", EmitDefaultValue = false)]
        public string TaxCodeName { get; set; }


        /// <summary> 
        /// Deleted of the property   
        /// </summary> 
        [DataMember(Name = "Deleted", EmitDefaultValue = false)]
        public bool? Deleted { get; set; }


        /// <summary> 
        /// GlTaxCode of the property   
        /// </summary> 
        [DataMember(Name = "GlTaxCode", EmitDefaultValue = false)]
        public string GlTaxCode { get; set; }


        /// <summary> 
        /// RowVersion of the property   
        /// </summary> 
        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]
        public long? RowVersion { get; set; }

        /// <summary> 
        /// TaxCodeSplits of the property   
        /// </summary> 
        [DataMember(Name = "TaxCodeSplits", EmitDefaultValue = false)]
        public List<TaxCodeSplitLADS> TaxCodeSplits { get; set; }

        /// <summary> 
        /// IsGroupTaxCode of the property   
        /// </summary> 
        [DataMember(Name = "IsGroupTaxCode", EmitDefaultValue = false)]
        public bool? IsGroupTaxCode { get; set; }

        /// <summary> 
        /// IsTaxCodeUsable of the property   
        /// </summary> 
        [DataMember(Name = "IsTaxCodeUsable", EmitDefaultValue = false)]
        public bool? IsTaxCodeUsable { get; set; }

    }
}
