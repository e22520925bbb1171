// Stands in for VelviNix.FinancialsApis.Search.SearchFields.GoodsReceiptSearchFields: the fields a GoodsReceipt list search matches on.
namespace VelviNix.FinancialsApis.Search.SearchFields
{
    public enum GoodsReceiptSearchFields
    {
        PurchaseOrderNumber,
        PurchasingSystem,
        TotalReceiptIncludingBaseAmount,
        Reference1,
        Reference2
    }
}
