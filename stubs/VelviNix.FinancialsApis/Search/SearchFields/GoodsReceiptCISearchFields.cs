// Stands in for VelviNix.FinancialsApis.Search.SearchFields.GoodsReceiptCISearchFields: the fields a GoodsReceiptCI list search matches on.
namespace VelviNix.FinancialsApis.Search.SearchFields
{
    public enum GoodsReceiptCISearchFields
    {
        PurchaseOrderNumber,
        LocationCode,
        TotalReceiptIncludingBaseAmount,
        BackOrderNumber
    }
}
