using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// Fee
    /// </summary>
    [DataContract]
    public class Fee
    {
        /// <summary>
        /// Gets or Sets InvoiceItemGUID
        /// </summary>
        [DataMember(Name = "InvoiceItemGUID", EmitDefaultValue = false)]
        public Guid? InvoiceItemGUID { get; set; }

        /// <summary>
        /// Gets or Sets FeeGUID
        /// </summary>
        [DataMember(Name = "FeeGUID", EmitDefaultValue = false)]
        public Guid? FeeGUID { get; set; }

        /// <summary>
        /// Gets or Sets TaxCodeGUID
        /// </summary>
        [DataMember(Name = "TaxCodeGUID", EmitDefaultValue = false)]
        public Guid? TaxCodeGUID { get; set; }

        /// <summary>
        /// Gets or Sets AmountExTax
        /// </summary>
        [DataMember(Name = "AmountExTax", EmitDefaultValue = false)]
        public double? AmountExTax { get; set; }

        /// <summary>
        /// Gets or Sets AmountIncTax
        /// </summary>
        [DataMember(Name = "AmountIncTax", EmitDefaultValue = false)]
        public double? AmountIncTax { get; set; }

        /// <summary>
        /// Gets or Sets AmountTax
        /// </summary>
        [DataMember(Name = "AmountTax", EmitDefaultValue = false)]
        public double? AmountTax { get; set; }

        /// <summary>
        /// Gets or Sets RowVers
        /// </summary>
        [DataMember(Name = "RowVers", EmitDefaultValue = false)]
        public long? RowVers { get; set; }

        /// <summary>
        /// Gets or Sets StaffGUID
        /// </summary>
        [DataMember(Name = "StaffGUID", EmitDefaultValue = false)]
        public Guid? StaffGUID { get; set; }
        /// <summary>
        /// Gets or Sets TaxSplits
        /// </summary>
        [DataMember(Name = "TaxSplits", EmitDefaultValue = false)]
        public List<InvoiceItemsTaxSplitLADSO> TaxSplits { get; set; }
    }
}
