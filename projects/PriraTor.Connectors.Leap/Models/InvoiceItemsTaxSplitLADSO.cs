/*
 * Holds one tax split entry: a tax code id, a tax amount and a rate in percent, each left out of
 * the output when null.
 */
using System;
using System.Runtime.Serialization;
using PriraTor.Connectors.Leap.Models;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class InvoiceItemsTaxSplitLADSO
    {
        [DataMember(Name = "TaxCodeGuid", EmitDefaultValue = false)]
        public Guid? TaxCodeGuid { get; set; }

        [DataMember(Name = "AmountTax", EmitDefaultValue = false)]
        public double? AmountTax { get; set; }

        [DataMember(Name = "TaxRatePercent", EmitDefaultValue = false)]
        public double? TaxRatePercent { get; set; }
    }
}
