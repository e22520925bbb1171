// Stands in for the VelviNix.FinancialsApis GoodsReceiptCI list record, as the server sends it.
using System.Runtime.Serialization;

namespace VelviNix.FinancialsApis
{
    [DataContract]
    internal sealed class GoodsReceiptDetailsCI : IGoodsReceiptDetailsCI
    {
        [DataMember] public string PurchaseReceiptNumber { get; set; }
        [DataMember] public string PurchaseOrderNumber { get; set; }
        [DataMember] public string ReceiptStatus { get; set; }
        [DataMember] public decimal TotalReceiptIncludingBaseAmount { get; set; }
        [DataMember] public string ReceiptDate { get; set; }
        [DataMember] public string ReceiptUserName { get; set; }
        [DataMember] public string LocationCode { get; set; }
        [DataMember] public int BackOrderNumber { get; set; }
    }
}
