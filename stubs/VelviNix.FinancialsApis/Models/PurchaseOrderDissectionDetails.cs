// Stands in for the VelviNix.FinancialsApis PurchaseOrderDissection list record, as the server sends it.
using System.Runtime.Serialization;

namespace VelviNix.FinancialsApis
{
    [DataContract]
    internal sealed class PurchaseOrderDissectionDetails : IPurchaseOrderDissectionDetails
    {
        [DataMember] public string OrderNumber { get; set; }
    }
}
