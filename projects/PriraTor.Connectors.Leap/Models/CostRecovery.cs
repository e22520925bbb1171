using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.Leap.Models
{ 
    /// <summary>
    /// A cost recovery line on an invoice. The amounts are doubles, so ex-tax plus tax may differ
    /// from inc-tax in the last digits, for example 0.1 + 0.2 gives 0.30000000000000004. Compare
    /// with a tolerance. RowVers is kept as given by the server. TaxSplits is null when absent.
    /// </summary>
    [DataContract]
    public class CostRecovery
    {
        /// <summary>
        /// Gets or Sets InvoiceItemGUID
        /// </summary>
        [DataMember(Name="InvoiceItemGUID", EmitDefaultValue=false)]
        public Guid? InvoiceItemGUID { get; set; }

        /// <summary>
        /// Gets or Sets CostRecoveryGUID
        /// </summary>
        [DataMember(Name="CostRecoveryGUID", EmitDefaultValue=false)]
        public Guid? CostRecoveryGUID { get; set; }

        /// <summary>
        /// Gets or Sets TaxCodeGUID
        /// </summary>
        [DataMember(Name="TaxCodeGUID", EmitDefaultValue=false)]
        public Guid? TaxCodeGUID { get; set; }

        /// <summary>
        /// Gets or Sets AmountExTax
        /// </summary>
        [DataMember(Name="AmountExTax", EmitDefaultValue=false)]
        public double? AmountExTax { get; set; }

        /// <summary>
        /// Gets or Sets AmountIncTax
        /// </summary>
        [DataMember(Name="AmountIncTax", EmitDefaultValue=false)]
        public double? AmountIncTax { get; set; }

        /// <summary>
        /// Gets or Sets AmountTax
        /// </summary>
        [DataMember(Name="AmountTax", EmitDefaultValue=false)]
        public double? AmountTax { get; set; }

        /// <summary>
        /// Gets or Sets RowVers
        /// </summary>
        [DataMember(Name="RowVers", EmitDefaultValue=false)]
        public long? RowVers { get; set; }

        /// <summary>
        /// Gets or Sets StaffGUID
        /// </summary>
        [DataMember(Name="StaffGUID", EmitDefaultValue=false)]
        public Guid? StaffGUID { get; set; }

        /// <summary>
        /// Gets or Sets TaxSplits
        /// </summary>
        [DataMember(Name="TaxSplits", EmitDefaultValue=false)]
        public List<InvoiceItemsTaxSplitLADSO> TaxSplits { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CostRecovery" /> class.
        /// </summary>
        public CostRecovery() { }
    }
}
