// Stands in for VelviNix.FinancialsApis.IGoodsReceiptDetails: a record of the GoodsReceipt list.
namespace VelviNix.FinancialsApis
{
    public interface IGoodsReceiptDetails
    {
        string PurchaseReceiptNumber { get; }
    }
}
