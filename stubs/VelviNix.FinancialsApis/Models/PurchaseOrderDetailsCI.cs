// Stands in for the VelviNix.FinancialsApis PurchaseOrderCI list record, as the server sends it.
using System.Runtime.Serialization;

namespace VelviNix.FinancialsApis
{
    [DataContract]
    internal sealed class PurchaseOrderDetailsCI : IPurchaseOrderDetailsCI
    {
        [DataMember] public string OrderNumber { get; set; }
    }
}
