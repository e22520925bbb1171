/*
 * Describes one tax code offered during purchase order initialisation: its id, its rate, its
 * codes, a deleted flag and a row version. Each member is nullable and omitted from output when
 * null.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class PurchaseOrderInitTaxCode
    {
        [DataMember(Name = "TaxCodeGUID", EmitDefaultValue = false)]
        public Guid? TaxCodeGUID { get; set; }
        /// <summary>
        /// A double stored as given, with no range check here.
        /// </summary>
        [DataMember(Name = "RatePercent", EmitDefaultValue = false)]
        public double? RatePercent { get; set; }
        [DataMember(Name = "TaxCodeDescription", EmitDefaultValue = false)]
        public string TaxCodeDescription { get; set; }
        [DataMember(Name = "TaxCode", EmitDefaultValue = false)]
        public string TaxCode { get; set; }
        /// <summary>
        /// Entries are not filtered on this flag in this type, so a TaxCodes list can hold entries
        /// whose Deleted is true.
        /// </summary>
        [DataMember(Name = "Deleted", EmitDefaultValue = false)]
        public bool? Deleted { get; set; }
        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]
        public long? RowVersion { get; set; }
        [DataMember(Name = "GLTaxCode", EmitDefaultValue = false)]
        public string GLTaxCode { get; set; }
    }
}
