// Stands in for the VelviNix.FinancialsApis PurchaseOrder list record, as the server sends it.
using System.Runtime.Serialization;

namespace VelviNix.FinancialsApis
{
    [DataContract]
    internal sealed class PurchaseOrderDetails : IPurchaseOrderDetails
    {
        [DataMember] public string OrderNumber { get; set; }
    }
}
