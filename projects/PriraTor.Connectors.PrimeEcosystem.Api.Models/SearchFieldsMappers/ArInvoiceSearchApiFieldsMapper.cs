/*
 * Translates an invoice field enum value into the string key the API's search uses for that field.
 * Each key equals a DataMember name on ArInvoiceAttributes, so filtering and reading refer to a
 * field by the same name. The mapper holds no state, and any value outside its switch ends in an
 * exception.
 */
using PriraTor.Connectors.PrimeEcosystem.Api.Models.Fields;
using System;

namespace PriraTor.Connectors.PrimeEcosystem.Api.Models.SearchFieldsMappers
{
    public class ArInvoiceSearchApiFieldsMapper : ISearchApiFieldsMapper<ArInvoiceFields>
    {
        public string Map(ArInvoiceFields field)
        {
            // Each case returns at once, so nothing falls through; for example,
            // ArInvoiceFields.InvoicedDate yields "invoicedDate". The nested line items have no
            // case here.
            switch (field)
            {
                case ArInvoiceFields.AccountNumber:
                    return "accountNumber";
                case ArInvoiceFields.AccountsReceivableInvoiceStatus:
                    return "accountsReceivableInvoiceStatus";
                case ArInvoiceFields.AccountsReceivableType:
                    return "accountsReceivableType";
                case ArInvoiceFields.AttachmentId:
                    return "attachmentId";
                case ArInvoiceFields.CreatedAt:
                    return "createdAt";
                case ArInvoiceFields.CreatedBy:
                    return "createdBy";
                case ArInvoiceFields.DueDate:
                    return "dueDate";
                case ArInvoiceFields.InvoiceNumber:
                    return "invoiceNumber";
                case ArInvoiceFields.InvoicedDate:
                    return "invoicedDate";
                case ArInvoiceFields.InvoicedTo:
                    return "invoicedTo";
                case ArInvoiceFields.IsSynced:
                    return "isSynced";
                case ArInvoiceFields.JobId:
                    return "jobId";
                case ArInvoiceFields.ProgressPaymentNumber:
                    return "progressPaymentNumber";
                case ArInvoiceFields.ProgressPaymentPercentage:
                    return "progressPaymentPercentage";
                case ArInvoiceFields.ShowExcessAs:
                    return "showExcessAs";
                case ArInvoiceFields.Subtotal:
                    return "subtotal";
                case ArInvoiceFields.TaxTotal:
                    return "taxTotal";
                case ArInvoiceFields.Total:
                    return "total";
                case ArInvoiceFields.UpdatedAt:
                    return "updatedAt";
                case ArInvoiceFields.UpdatedBy:
                    return "updatedBy";
                case ArInvoiceFields.Version:
                    return "version";
            }
            // Reached only when no case matched. The message formats the enum value, so a named
            // but unlisted member shows its name, while a value cast from a number with no named
            // member shows that number, such as '999'.
            throw new Exception(string.Format("Unsupported Ar Invoice field '{0}'", field));
        }
    }        
}
