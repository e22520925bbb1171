/*
 * Turns the API read models for sales invoices, purchase invoices, purchase credit notes, their
 * lines, customers and suppliers into the XML model classes, copying fields one to one. Each
 * overload returns null for a null input. The document overloads build their Items lists by
 * passing every source line through Select to the matching item overload, which the compiler picks
 * from the element type. Money and quantity values become strings using the invariant culture and
 * the pattern "0.00##". Only the sales invoice turns its dates into "yyyy-MM-dd" text.
 */
using System.Globalization;
using System.Linq;
using PriraTor.Connectors.Bellerio.PEPPOL.Xml.Models;
using Read = PriraTor.Connectors.Bellerio.PEPPOL.ApiModels.Read;

namespace PriraTor.Connectors.Bellerio.PEPPOL.Xml;

public static class ModelConverter
{
    /// <summary>
    /// Builds the sales invoice, the only document mapping here that also sets the street, city,
    /// state and postal code. Dates pass through ToLocalTime before formatting, so the printed day
    /// follows the host's time zone. A value treated as UTC late in the day can print as the next
    /// day on a host east of UTC.
    /// </summary>
    public static SalesInvoice Map(Read.SalesInvoiceDetails invoice)
    {
        if (invoice == null) return null;

        // Amounts keep at least two and at most four decimals, with a dot separator and no
        // grouping: 1234.5 gives "1234.50" and 3.14159 rounds to "3.1416". A null Items collection
        // makes Select throw, while a null entry inside it maps to a null line.
        var bill_invoice = new SalesInvoice
        {
            InvoiceId = invoice.InvoiceId,
            IssueDate = invoice.IssueDate.ToLocalTime().ToString("yyyy-MM-dd"),
            DueDate = invoice.DueDate.ToLocalTime().ToString("yyyy-MM-dd"),
            InvoiceNumber = invoice.InvoiceNumber,
            PurchaseNumber = invoice.PurchaseNumber,
            CustomerAbn = invoice.CustomerAbn,
            SupplierAbn = invoice.SupplierAbn,
            CustomerName = invoice.CustomerName,
            SupplierName = invoice.SupplierName,
            CustomerEmail = invoice.CustomerEmail,
            SupplierEmail = invoice.SupplierEmail,
            Amount = invoice.Amount.ToString("0.00##", CultureInfo.InvariantCulture),
            SubTotal = invoice.SubTotal.ToString("0.00##", CultureInfo.InvariantCulture),
            Tax = invoice.Tax.ToString("0.00##", CultureInfo.InvariantCulture),
            TaxType = invoice.TaxType,
            Street = invoice.Street,
            City = invoice.City,
            State = invoice.State,
            PostalCode = invoice.PostalCode,
            DownloadCount = invoice.DownloadCount,
            PdfData = invoice.PdfData,
            Items = invoice.Items.Select(Map).ToList()
        };

        return bill_invoice;
    }

    /// <summary>
    /// Maps one sales line. TaxPer is copied into TaxRate unchanged, while amount, quantity, tax
    /// amount and unit price are formatted like the totals, so a quantity of 2 becomes "2.00".
    /// </summary>
    public static SalesInvoiceItem Map(Read.SalesInvoiceItem invoice_item)
    {
        if (invoice_item == null) return null;

        return new SalesInvoiceItem
        {
            Amount = invoice_item.Amount.ToString("0.00##", CultureInfo.InvariantCulture),
            Description = invoice_item.Description,
            ItemId = invoice_item.ItemId,
            Quantity = invoice_item.Quantity.ToString("0.00##", CultureInfo.InvariantCulture),
            TaxAmount = invoice_item.TaxAmount.ToString("0.00##", CultureInfo.InvariantCulture),
            TaxRate = invoice_item.TaxPer,
            UnitPrice = invoice_item.UnitPrice.ToString("0.00##", CultureInfo.InvariantCulture)
        };
    }

    /// <summary>
    /// Unlike the sales mapping, IssueDate and DueDate are copied without time zone conversion or
    /// formatting, and no address fields are set.
    /// </summary>
    public static PurchaseInvoice Map(Read.PurchaseInvoiceDetails purchase)
    {
        if (purchase == null ) return null;

        return new PurchaseInvoice
        {
            InvoiceId = purchase.InvoiceId,
            InvoiceNumber = purchase.InvoiceNumber,
            PurchaseNumber = purchase.PurchaseNumber,
            CustomerAbn = purchase.CustomerAbn,
            SupplierAbn = purchase.SupplierAbn,
            CustomerName = purchase.CustomerName,
            SupplierName = purchase.SupplierName,
            CustomerEmail = purchase.CustomerEmail,
            SupplierEmail = purchase.SupplierEmail,
            IssueDate = purchase.IssueDate,
            DueDate = purchase.DueDate,
            Amount = purchase.Amount.ToString("0.00##", CultureInfo.InvariantCulture),
            SubTotal = purchase.SubTotal.ToString("0.00##", CultureInfo.InvariantCulture),
            Tax = purchase.Tax.ToString("0.00##", CultureInfo.InvariantCulture),
            TaxType = purchase.TaxType,
            DownloadCount = purchase.DownloadCount,
            PdfData = purchase.PdfData,
            Items = purchase.Items.Select(Map).ToList(),
        };
    }

    /// <summary>
    /// Same field rules as the sales line mapping, applied to purchase invoice lines.
    /// </summary>
    public static PurchaseInvoiceItem Map(Read.PurchaseInvoiceItem purchase_item)
    {
        if (purchase_item == null) return null;

        return new PurchaseInvoiceItem
        {
            Amount = purchase_item.Amount.ToString("0.00##", CultureInfo.InvariantCulture),
            Description = purchase_item.Description,
            ItemId = purchase_item.ItemId,
            Quantity = purchase_item.Quantity.ToString("0.00##", CultureInfo.InvariantCulture),
            TaxAmount = purchase_item.TaxAmount.ToString("0.00##", CultureInfo.InvariantCulture),
            TaxRate = purchase_item.TaxPer,
            UnitPrice = purchase_item.UnitPrice.ToString("0.00##", CultureInfo.InvariantCulture)
        };
    }

    /// <summary>
    /// Credit notes are filled field for field like purchase invoices, including the InvoiceId and
    /// InvoiceNumber names, with lines mapped through the credit note item overload.
    /// </summary>
    public static PurchaseCreditNote Map(Read.PurchaseCreditNoteDetails purchase)
    {
        if (purchase == null) return null;

        return new PurchaseCreditNote
        {
            InvoiceId = purchase.InvoiceId,
            InvoiceNumber = purchase.InvoiceNumber,
            PurchaseNumber = purchase.PurchaseNumber,
            CustomerAbn = purchase.CustomerAbn,
            SupplierAbn = purchase.SupplierAbn,
            CustomerName = purchase.CustomerName,
            SupplierName = purchase.SupplierName,
            CustomerEmail = purchase.CustomerEmail,
            SupplierEmail = purchase.SupplierEmail,
            IssueDate = purchase.IssueDate,
            DueDate = purchase.DueDate,
            Amount = purchase.Amount.ToString("0.00##", CultureInfo.InvariantCulture),
            SubTotal = purchase.SubTotal.ToString("0.00##", CultureInfo.InvariantCulture),
            Tax = purchase.Tax.ToString("0.00##", CultureInfo.InvariantCulture),
            TaxType = purchase.TaxType,
            DownloadCount = purchase.DownloadCount,
            PdfData = purchase.PdfData,
            Items = purchase.Items.Select(Map).ToList(),
        };
    }

    /// <summary>
    /// Same field rules as the other line mappings, applied to credit note lines.
    /// </summary>
    public static PurchaseCreditNoteItem Map(Read.PurchaseCreditNoteItem purchase_item)
    {
        if (purchase_item == null) return null;

        return new PurchaseCreditNoteItem
        {
            Amount = purchase_item.Amount.ToString("0.00##", CultureInfo.InvariantCulture),
            Description = purchase_item.Description,
            ItemId = purchase_item.ItemId,
            Quantity = purchase_item.Quantity.ToString("0.00##", CultureInfo.InvariantCulture),
            TaxAmount = purchase_item.TaxAmount.ToString("0.00##", CultureInfo.InvariantCulture),
            TaxRate = purchase_item.TaxPer,
            UnitPrice = purchase_item.UnitPrice.ToString("0.00##", CultureInfo.InvariantCulture)
        };
    }

    /// <summary>
    /// Customer and supplier mappings copy ABN, Id, Email and Name with no formatting; their bodies
    /// differ only in their types.
    /// </summary>
    public static Customer Map(Read.Customer customer)
    {
        if (customer == null) return null;

        return new Customer
        {
            ABN = customer.ABN,
            Id = customer.Id,
            Email = customer.Email,
            Name = customer.Name
        };
    }

    public static Supplier Map(Read.Supplier supplier)
    {
        if (supplier == null) return null;

        return new Supplier
        {
            ABN = supplier.ABN,
            Id = supplier.Id,
            Email = supplier.Email,
            Name = supplier.Name
        };
    }
}
