/*
 * Builds purchase invoice searches from connector settings, runs them through the financials
 * client and can show a modal window for picking one invoice. Seven text settings are registered
 * under the key constants and read back by the same keys into a PurchaseInvoiceSearchOptions, with
 * every value first passed through the context's ReplacePlaceholders. ExecuteSearchAsync maps
 * those options to search elements and calls SearchPurchaseInvoiceListAsync with only a page size.
 * ShowSearchWindow gives the options and any earlier results to a presenter, shows the dialog, and
 * returns the selected invoice on success.
 */
using System.Collections.Generic;
using System.Threading;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.VelviNix.Financials.Common;
using PriraTor.Connectors.VelviNix.Financials.UI.Presenters;
using PriraTor.Connectors.VelviNix.Financials.UI.Views;
using PriraTor.Connectors.Sdk.UI;
using Microsoft.Extensions.Logging;
using VelviNix.FinancialsApis;
using PriraTor.Connectors.VelviNix.Financials.Localisation;

namespace PriraTor.Connectors.VelviNix.Financials.Client.Actions
{
    internal class SearchPurchaseInvoices : ISearchHandler<PurchaseInvoiceSearchOptions, IPurchaseInvoiceDetails>
    {
        /// <summary>
        /// These keys tie registration to lookup; each constant must name the same setting in
        /// AddSettingsDefinitions and in GetSearchParamsFromSettings.
        /// </summary>
        private const string DOCUMENT_REGISTER = "DocumentRegister";
        private const string SUPPLIER_LEDGER_NAME = "SupplierLedgerName";
        private const string SUPPLIER_ACCOUNT_NUMBER = "SupplierAccountNumber";
        private const string DOCUMENT_REFERENCE = "DocumentReference";
        private const string DOCUMENT_STATUS = "DocumentStatus";
        private const string DOCUMENT_DATE = "DocumentDate";
        private const string INVOICE_AMOUNT = "InvoiceAmount";

        public void AddSettingsDefinitions(ISettings setting_definitions)
        {
            // Unlike the other five settings, register and ledger name ship with non-blank
            // defaults, so those two criteria are filled in unless a user clears them.
            setting_definitions.AddTextSetting(
                DOCUMENT_REGISTER,
                "Document Register",
                "The document register to search.",
                ConnectorTextBoxValidations.None,
                "APINV");

            setting_definitions.AddTextSetting(
                SUPPLIER_LEDGER_NAME,
                "Supplier Ledger Name",
                "The supplier ledger name to search.",
                ConnectorTextBoxValidations.None,
                "CAUAP");

            setting_definitions.AddTextSetting(
                SUPPLIER_ACCOUNT_NUMBER,
                "Supplier Account Number",
                "The supplier account number to search for.",
                ConnectorTextBoxValidations.None,
                "");

            setting_definitions.AddTextSetting(
                DOCUMENT_REFERENCE,
                "Document Reference",
                "The document reference to search for.",
                ConnectorTextBoxValidations.None,
                "");

            // Status and date are described to users as exact matches that are skipped when blank,
            // so the text typed here must match the stored value exactly.
            setting_definitions.AddTextSetting(
                DOCUMENT_STATUS,
                "Document Status",
                "Search on the document status field for an exact match (e.g. Posted). Ignored when blank.",
                ConnectorTextBoxValidations.None,
                string.Empty);

            setting_definitions.AddTextSetting(
                DOCUMENT_DATE,
                "Document Date",
                "Search on the document date field for an exact match (e.g. 2023-02-27). Ignored when blank.",
                ConnectorTextBoxValidations.None,
                string.Empty);

            // The key is InvoiceAmount, but GetSearchParamsFromSettings stores it in the options'
            // Amount property.
            setting_definitions.AddTextSetting(
                INVOICE_AMOUNT,
                "Invoice Amount",
                "The Invoice Amount to search for.",
                ConnectorTextBoxValidations.None,
                "");
        }

        /// <summary>
        /// Template naming the result field shown by default, here the document reference number in
        /// braces.
        /// </summary>
        public string DefaultDisplayValueFormat
        {
            get { return "{DocumentReferenceNumber}"; }
        }

        /// <summary>
        /// Every value, including the register and ledger defaults, passes through
        /// ReplacePlaceholders before it lands in the options, so the values may be built from the
        /// context.
        /// </summary>
        public PurchaseInvoiceSearchOptions GetSearchParamsFromSettings(IContext context, ISettings search_settings)
        {
            return new PurchaseInvoiceSearchOptions
            {
                DocumentRegister = context.ReplacePlaceholders(search_settings[DOCUMENT_REGISTER].Value),
                SupplierLedgerName = context.ReplacePlaceholders(search_settings[SUPPLIER_LEDGER_NAME].Value),
                SupplierAccountNumber = context.ReplacePlaceholders(search_settings[SUPPLIER_ACCOUNT_NUMBER].Value),
                DocumentReference = context.ReplacePlaceholders(search_settings[DOCUMENT_REFERENCE].Value),
                DocumentStatus = context.ReplacePlaceholders(search_settings[DOCUMENT_STATUS].Value),
                DocumentDate = context.ReplacePlaceholders(search_settings[DOCUMENT_DATE].Value),
                Amount = context.ReplacePlaceholders(search_settings[INVOICE_AMOUNT].Value)
            };
        }

        public IApiCollection<IPurchaseInvoiceDetails> ExecuteSearchAsync(IContext context, IFinancialsClient client,
            PurchaseInvoiceSearchOptions search_params, int page_size, CancellationToken cancellation_token)
        {
            context.Logger.LogInformation("Searching purchase invoices list");
            // A new mapper per call means each search maps its options independently of earlier
            // ones.
            var search_mapper = new PurchaseInvoiceSearchMapper();
            var search_elements = search_mapper.Map(search_params);

            // No endpoint suffix is set here, so invoice searches always use whatever
            // RequestOptions holds after construction with the page size.
            var request_params = new RequestOptions(page_size);

            return client.SearchPurchaseInvoiceListAsync(search_elements, request_params, cancellation_token);
        }

        public (ActionResult, IPurchaseInvoiceDetails) ShowSearchWindow(IContext context,
            IFinancialsClient client, LocalisationHelper localisation, ISetting form_position, IEnumerable<string> display_fields,
            PurchaseInvoiceSearchOptions search_params, List<IPurchaseInvoiceDetails> initial_search_results)
        {
            SearchView view = new SearchView();
            var presenter = new PurchaseInvoiceSearchPresenter(context.Logger,
                client, display_fields, search_params, initial_search_results);
            // The presenter is given the view before the dialog opens, so it can populate results
            // and record the chosen item during the modal session.
            presenter.AttachView(view);

            context.Logger.LogInformation("Showing Purchase Invoice Search");
            var open_result = context.GetService<IWindowManager>().ShowDialog(view, form_position, context.OwnerWindowHandle,
                WindowStartupLocation.CenterOwner);

            // Only a result equal to true is treated as success; anything else yields Cancel and a
            // null invoice.
            if (open_result == true)
            {
                return (ActionResult.Success, presenter.SelectedItem);
            }
            return (ActionResult.Cancel, null);
        }
    }
}
