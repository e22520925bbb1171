// Stands in for VelviNix.FinancialsApis.Search.SearchFields.PurchaseOrderDissectionSearchFields: the fields a PurchaseOrderDissection list search matches on.
namespace VelviNix.FinancialsApis.Search.SearchFields
{
    public enum PurchaseOrderDissectionSearchFields
    {
        AccountNumber,
        LedgerCode,
        OrderNumber,
        PurchaseSystem
    }
}
