/*
 * Forms the body for creating a purchase order, with wire names equal to the property names and
 * null members omitted. Its line items are held as a list of CreatePurchaseOrderItem.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class PurchaseOrderCreate
    {
        [DataMember(Name = "PurchaseOrderGUID", EmitDefaultValue = false)]
        public Guid? PurchaseOrderGUID { get; set; }
        [DataMember(Name = "ReferenceNo", EmitDefaultValue = false)]
        public string ReferenceNo { get; set; }
        [DataMember(Name = "TransactionDate", EmitDefaultValue = false)]
        public DateTime? TransactionDate { get; set; }
        [DataMember(Name = "DeliveryDate", EmitDefaultValue = false)]
        public DateTime? DeliveryDate { get; set; }
        [DataMember(Name = "SupplierCardGUID", EmitDefaultValue = false)]
        public Guid? SupplierCardGUID { get; set; }
        [DataMember(Name = "CostRecoveryGUID", EmitDefaultValue = false)]
        public Guid? CostRecoveryGUID { get; set; }
        /// <summary>
        /// A bool? here, while PurchaseOrderInitCostRecovery.IncTax is an int?, so copying between
        /// them needs an explicit conversion.
        /// </summary>
        [DataMember(Name = "IncTax", EmitDefaultValue = false)]
        public bool? IncTax { get; set; }
        /// <summary>
        /// A null list is omitted from the output entirely, whereas an empty list is not a default
        /// value and is still written as an empty array.
        /// </summary>
        [DataMember(Name = "PurchaseOrderItems", EmitDefaultValue = false)]
        public List<CreatePurchaseOrderItem> PurchaseOrderItems { get; set; }
    }
}
