/*
 * Carries cost recovery values as they arrive in purchase order initialisation data, with each
 * member nullable and omitted when null. The amounts are doubles that this type stores as given,
 * and it derives none of them from the others.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class PurchaseOrderInitCostRecovery
    {
        [DataMember(Name = "CostRecoveryGUID", EmitDefaultValue = false)]
        public Guid? CostRecoveryGUID { get; set; }
        [DataMember(Name = "TaxCodeGUID", EmitDefaultValue = false)]
        public Guid? TaxCodeGUID { get; set; }
        [DataMember(Name = "TaxCode", EmitDefaultValue = false)]
        public string TaxCode { get; set; }
        [DataMember(Name = "TransactionNumber", EmitDefaultValue = false)]
        public string TransactionNumber { get; set; }
        /// <summary>
        /// Quantity and AmountEach are not multiplied here, and the totals below are independent
        /// properties that no code in this type keeps consistent with them.
        /// </summary>
        [DataMember(Name = "Quantity", EmitDefaultValue = false)]
        public int? Quantity { get; set; }
        [DataMember(Name = "AmountEach", EmitDefaultValue = false)]
        public double? AmountEach { get; set; }
        [DataMember(Name = "TotalIncTax", EmitDefaultValue = false)]
        public double? TotalIncTax { get; set; }
        [DataMember(Name = "TotalExTax", EmitDefaultValue = false)]
        public double? TotalExTax { get; set; }
        [DataMember(Name = "TotalTax", EmitDefaultValue = false)]
        public double? TotalTax { get; set; }
        [DataMember(Name = "BillingDescription", EmitDefaultValue = false)]
        public string BillingDescription { get; set; }
        [DataMember(Name = "TaskCode", EmitDefaultValue = false)]
        public string TaskCode { get; set; }
        /// <summary>
        /// An int? here, unlike the bool? IncTax on PurchaseOrderCreate, so the value cannot be
        /// assigned across without converting it.
        /// </summary>
        [DataMember(Name = "IncTax", EmitDefaultValue = false)]
        public int? IncTax { get; set; }
        /// <summary>
        /// Held as a long; nothing in this type increments or compares it, so it round-trips
        /// exactly as received.
        /// </summary>
        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]
        public long? RowVersion { get; set; }
    }
}
