/*
 * Pairs a tax code with the tax amount for one office payment item; either member is omitted when
 * null.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class OfficePaymentItemTaxSplitLADSO
    {
        [DataMember(Name = "TaxCodeId", EmitDefaultValue = false)]
        public Nullable<Guid> TaxCodeId { get; set; }

        [DataMember(Name = "TaxAmount", EmitDefaultValue = false)]
        public Nullable<double> TaxAmount { get; set; }
    }
}
