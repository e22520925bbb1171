// Stands in for the Xero .NET SDK's model type: a purchase order.
using System;
using System.Runtime.Serialization;

namespace Xero.NetStandard.OAuth2.Model
{
    /// <summary>
    /// Unlike this stub, the SDK's PurchaseOrder has LineItems and Status.
    /// </summary>
    [DataContract]
    public class PurchaseOrder
    {
        [DataMember(Name = "PurchaseOrderID", EmitDefaultValue = false)]
        public Guid? PurchaseOrderID { get; set; }

        [DataMember(Name = "PurchaseOrderNumber", EmitDefaultValue = false)]
        public string PurchaseOrderNumber { get; set; }

        [DataMember(Name = "Contact", EmitDefaultValue = false)]
        public Contact Contact { get; set; }

        [DataMember(Name = "Reference", EmitDefaultValue = false)]
        public string Reference { get; set; }
    }
}
