// Stands in for VelviNix.FinancialsApis.Search.SearchFields.PurchaseOrderCISearchFields: the fields a PurchaseOrderCI list search matches on.
namespace VelviNix.FinancialsApis.Search.SearchFields
{
    public enum PurchaseOrderCISearchFields
    {
        SupplierAccountNumber,
        OrderNumber,
        OrderStatus,
        LocationCode,
        Reference1
    }
}
