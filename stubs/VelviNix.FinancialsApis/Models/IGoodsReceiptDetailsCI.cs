// Stands in for VelviNix.FinancialsApis.IGoodsReceiptDetailsCI: a record of the GoodsReceiptCI list.
namespace VelviNix.FinancialsApis
{
    public interface IGoodsReceiptDetailsCI
    {
        string PurchaseReceiptNumber { get; }
        string PurchaseOrderNumber { get; }
        string ReceiptStatus { get; }
        decimal TotalReceiptIncludingBaseAmount { get; }
        string ReceiptDate { get; }
        string ReceiptUserName { get; }
        string LocationCode { get; }
        int BackOrderNumber { get; }
    }
}
