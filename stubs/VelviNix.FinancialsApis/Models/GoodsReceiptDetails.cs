// Stands in for the VelviNix.FinancialsApis GoodsReceipt list record, as the server sends it.
using System.Runtime.Serialization;

namespace VelviNix.FinancialsApis
{
    [DataContract]
    internal sealed class GoodsReceiptDetails : IGoodsReceiptDetails
    {
        [DataMember] public string PurchaseReceiptNumber { get; set; }
    }
}
