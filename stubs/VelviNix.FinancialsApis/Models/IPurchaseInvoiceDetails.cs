// Stands in for VelviNix.FinancialsApis.IPurchaseInvoiceDetails: a record of the APInvoice list.
namespace VelviNix.FinancialsApis
{
    public interface IPurchaseInvoiceDetails
    {
        decimal Amount { get; }
        string Cancel { get; }
        string Comment { get; }
        string CurrencyCode { get; }
        string DocumentDate { get; }
        string DocumentReference { get; }
        string DocumentReferenceNumber { get; }
        string DocumentRegisterName { get; }
        string DocumentStatus { get; }
        decimal ForeignAmount { get; }
        string PostingDate { get; }
        int PostingTime { get; }
        long UniqueNumber { get; }
        decimal Units { get; }
    }
}
