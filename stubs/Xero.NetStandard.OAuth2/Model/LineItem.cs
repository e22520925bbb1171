// Stands in for the Xero .NET SDK's model type: a line of an invoice, credit note or bank transaction.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Xero.NetStandard.OAuth2.Model
{
    /// <summary>
    /// The SDK's LineItem also has LineItemID and DiscountRate, which this stub lacks.
    /// </summary>
    [DataContract]
    public class LineItem
    {
        [DataMember(Name = "Description", EmitDefaultValue = false)]
        public string Description { get; set; }

        [DataMember(Name = "Quantity", EmitDefaultValue = false)]
        public float? Quantity { get; set; }

        [DataMember(Name = "UnitAmount", EmitDefaultValue = false)]
        public float? UnitAmount { get; set; }

        [DataMember(Name = "ItemCode", EmitDefaultValue = false)]
        public string ItemCode { get; set; }

        [DataMember(Name = "AccountCode", EmitDefaultValue = false)]
        public string AccountCode { get; set; }

        [DataMember(Name = "TaxType", EmitDefaultValue = false)]
        public string TaxType { get; set; }

        [DataMember(Name = "TaxAmount", EmitDefaultValue = false)]
        public double? TaxAmount { get; set; }

        [DataMember(Name = "LineAmount", EmitDefaultValue = false)]
        public double? LineAmount { get; set; }

        [DataMember(Name = "Tracking", EmitDefaultValue = false)]
        public List<LineItemTracking> Tracking { get; set; }
    }
}
