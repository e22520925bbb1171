// Stands in for the Xero .NET SDK's model type: a list of PurchaseOrder as the API answers it.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Xero.NetStandard.OAuth2.Model
{
    [DataContract]
    public class PurchaseOrders
    {
        [DataMember(Name = "PurchaseOrders", EmitDefaultValue = false)]
        public List<PurchaseOrder> _PurchaseOrders { get; set; }
    }
}
