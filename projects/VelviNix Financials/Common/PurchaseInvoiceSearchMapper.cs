/*
 * Turns purchase invoice search options into a search element of seven field criteria, with no
 * filter expression.
 */
using VelviNix.FinancialsApis.Search;
using VelviNix.FinancialsApis.Search.SearchFields;

namespace PriraTor.Connectors.VelviNix.Financials.Common
{
    /// <summary>
    /// The criteria as the list's exact-match fields; blank ones are left out.
    /// </summary>
    internal class PurchaseInvoiceSearchMapper
    {
        /// <summary>
        /// Every value passes through as the string the settings hold; the date and amount aren't
        /// parsed or reformatted here. The options' Amount goes to the InvoiceAmount field.
        /// </summary>
        public ISearchElement<PurchaseInvoiceSearchFields> Map(PurchaseInvoiceSearchOptions search_params)
            => new SearchElement<PurchaseInvoiceSearchFields>()
                .Add(PurchaseInvoiceSearchFields.DocumentRegister, search_params.DocumentRegister)
                .Add(PurchaseInvoiceSearchFields.SupplierLedgerName, search_params.SupplierLedgerName)
                .Add(PurchaseInvoiceSearchFields.SupplierAccountNumber, search_params.SupplierAccountNumber)
                .Add(PurchaseInvoiceSearchFields.DocumentReference, search_params.DocumentReference)
                .Add(PurchaseInvoiceSearchFields.DocumentStatus, search_params.DocumentStatus)
                .Add(PurchaseInvoiceSearchFields.DocumentDate, search_params.DocumentDate)
                .Add(PurchaseInvoiceSearchFields.InvoiceAmount, search_params.Amount);
    }
}
