using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.Leap.Models 
{
    /// <summary>
    /// Purchase order line. The totals are supplied, not computed, so with Quantity 2 and
    /// AmountEach 50 nothing here sets TotalExTax to 100 or fills TotalTax. Quantity is int?, so
    /// fractional quantities cannot be expressed. A 0 is still emitted.
    /// </summary>
    [DataContract]
    public class CreatePurchaseOrderItem {
        /// <summary>
        /// Gets or Sets PurchaseOrderItemGUID
        /// </summary>
        [DataMember(Name="PurchaseOrderItemGUID", EmitDefaultValue=false)]
        public Guid? PurchaseOrderItemGUID { get; set; }
        /// <summary>
        /// Gets or Sets Quantity
        /// </summary>
        [DataMember(Name="Quantity", EmitDefaultValue=false)]
        public int? Quantity { get; set; }
        /// <summary>
        /// Gets or Sets AmountEach
        /// </summary>
        [DataMember(Name="AmountEach", EmitDefaultValue=false)]
        public double? AmountEach { get; set; }
        /// <summary>
        /// Gets or Sets TotalIncTax
        /// </summary>
        [DataMember(Name="TotalIncTax", EmitDefaultValue=false)]
        public double? TotalIncTax { get; set; }
        /// <summary>
        /// Gets or Sets TotalExTax
        /// </summary>
        [DataMember(Name="TotalExTax", EmitDefaultValue=false)]
        public double? TotalExTax { get; set; }
        /// <summary>
        /// Gets or Sets TotalTax
        /// </summary>
        [DataMember(Name="TotalTax", EmitDefaultValue=false)]
        public double? TotalTax { get; set; }
        /// <summary>
        /// Gets or Sets TaxCodeGUID
        /// </summary>
        [DataMember(Name="TaxCodeGUID", EmitDefaultValue=false)]
        public Guid? TaxCodeGUID { get; set; }
        /// <summary>
        /// Gets or Sets Description
        /// </summary>
        [DataMember(Name="Description", EmitDefaultValue=false)]
        public string Description { get; set; }
        /// <summary>
        /// Gets or Sets ItemName
        /// </summary>
        [DataMember(Name="ItemName", EmitDefaultValue=false)]
        public string ItemName { get; set; }
    }
}
