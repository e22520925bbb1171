using System.Collections.Generic;

namespace PriraTor.Connectors.Bellerio.PEPPOL.ApiModels.Read;

/// <summary>A purchase invoice as the API returns it: in the list of new ones, and in full by its id.</summary>
public class PurchaseInvoiceDetails
{
    /// <summary>The API's id of the document, by which it is fetched.</summary>
    public string Id { get; set; }

    public string InvoiceId { get; set; }

    public string InvoiceNumber { get; set; }

    public string PurchaseNumber { get; set; }

    public string CustomerAbn { get; set; }

    public string SupplierAbn { get; set; }

    public string CustomerName { get; set; }

    public string SupplierName { get; set; }

    public string CustomerEmail { get; set; }

    public string SupplierEmail { get; set; }

    public string IssueDate { get; set; }

    public string DueDate { get; set; }

    public decimal Amount { get; set; }

    public decimal SubTotal { get; set; }

    public decimal Tax { get; set; }

    public int TaxType { get; set; }

    public int DownloadCount { get; set; }

    /// <summary>Where the document's PDF is downloaded from (relative to the service URL); empty when it has none.</summary>
    public string PdfData { get; set; }

    public List<PurchaseInvoiceItem> Items { get; set; }
}
