// Stands in for VelviNix.FinancialsApis.Search.SearchFields.PurchaseInvoiceSearchFields: the fields a APInvoice list search matches on.
namespace VelviNix.FinancialsApis.Search.SearchFields
{
    public enum PurchaseInvoiceSearchFields
    {
        DocumentReference,
        DocumentRegister,
        SupplierAccountNumber,
        SupplierLedgerName,
        InvoiceAmount,
        DocumentStatus,
        DocumentDate
    }
}
