/*
 * A sales invoice as the API returns it. Unlike the purchase models, it has no Id of its own, its
 * issue and due dates are DateTime values rather than strings, and it carries a street, city,
 * state and postal code.
 */
using System;
using System.Collections.Generic;

namespace PriraTor.Connectors.Bellerio.PEPPOL.ApiModels.Read;

/// <summary>A sales invoice as the API returns it.</summary>
public class SalesInvoiceDetails
{
    public string InvoiceId { get; set; }

    public string InvoiceNumber { get; set; }

    public string PurchaseNumber { get; set; }

    public string CustomerAbn { get; set; }

    public string SupplierAbn { get; set; }

    public string CustomerName { get; set; }

    public string SupplierName { get; set; }

    public string CustomerEmail { get; set; }

    public string SupplierEmail { get; set; }

    public DateTime IssueDate { get; set; }

    public DateTime DueDate { get; set; }

    public decimal Amount { get; set; }

    public decimal SubTotal { get; set; }

    public decimal Tax { get; set; }

    public int TaxType { get; set; }

    public string Street { get; set; }

    public string City { get; set; }

    public string State { get; set; }

    public string PostalCode { get; set; }

    public int DownloadCount { get; set; }

    public string PdfData { get; set; }

    public List<SalesInvoiceItem> Items { get; set; }
}
