// Stands in for VelviNix.FinancialsApis.Search.SearchFields.PurchaseOrderSearchFields: the fields a PurchaseOrder list search matches on.
namespace VelviNix.FinancialsApis.Search.SearchFields
{
    public enum PurchaseOrderSearchFields
    {
        PurchasingSystem,
        SupplierAccountNumber,
        OrderNumber,
        OrderStatus,
        Reference1,
        Reference2,
        UserField1,
        UserField2,
        UserField3
    }
}
