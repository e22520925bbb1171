/*
 * Lists, alphabetically, the invoice fields a search can name.
 */
namespace PriraTor.Connectors.PrimeEcosystem.Api.Models.Fields
{
    /// <summary>The searchable fields that ArInvoiceSearchApiFieldsMapper maps to service names.</summary>
    public enum ArInvoiceFields
    {
        /// <summary>
        /// Values are implicit from 0 in this order, AccountNumber 0 to Version 20, so inserting a
        /// member shifts each later value.
        /// </summary>
        AccountNumber,
        AccountsReceivableInvoiceStatus,
        AccountsReceivableType,
        AttachmentId,
        CreatedAt,
        CreatedBy,
        DueDate,
        InvoiceNumber,
        InvoicedDate,
        InvoicedTo,
        IsSynced,
        JobId,
        ProgressPaymentNumber,
        ProgressPaymentPercentage,
        ShowExcessAs,
        Subtotal,
        TaxTotal,
        Total,
        UpdatedAt,
        UpdatedBy,
        Version
    }
}
