/*
 * Supplies the purchase invoice lookup to the generic validator. It declares seven search
 * settings, copies their placeholder-replaced values into PurchaseInvoiceSearchOptions and starts
 * the purchase invoice list search. Unlike the goods receipt handlers it has no endpoint suffix
 * setting, so the request never overrides the default endpoint.
 */
using Microsoft.Extensions.Logging; using PriraTor.Connectors.Sdk.Client; using PriraTor.Connectors.VelviNix.Financials.Common; using VelviNix.FinancialsApis; using VelviNix.FinancialsApis.Search; using VelviNix.FinancialsApis.Search.SearchFields; namespace PriraTor.Connectors.VelviNix.Financials.Client.Actions {
internal class ValidatePurchaseInvoice : IValidateHandler<PurchaseInvoiceSearchOptions, IPurchaseInvoiceDetails> {
 /// <summary>
 /// Document register and supplier ledger name come with non-empty defaults. Supplier account
 /// number, reference, status and date default to empty, and invoice amount is given no default.
 /// The keys are shared with GetSearchParamsFromSettings, so a rename must change both.
 /// </summary>
 private const string DOCUMENT_REGISTER = "DocumentRegister"; private const string SUPPLIER_LEDGER_NAME = "SupplierLedgerName"; private const string SUPPLIER_ACCOUNT_NUMBER = "SupplierAccountNumber"; private const string DOCUMENT_REFERENCE = "DocumentReference"; private const string DOCUMENT_STATUS = "DocumentStatus"; private const string DOCUMENT_DATE = "DocumentDate"; private const string INVOICE_AMOUNT = "InvoiceAmount"; public void AddSettingsDefinitions(ISettings setting_definitions) { setting_definitions.AddTextSetting(DOCUMENT_REGISTER, "Document Register", "The document register to search.", default, "APINV"); setting_definitions.AddTextSetting(SUPPLIER_LEDGER_NAME, "Supplier Ledger Name", "The supplier ledger name to search.", default, "CAUAP"); setting_definitions.AddTextSetting(SUPPLIER_ACCOUNT_NUMBER, "Supplier Account Number", "The supplier account number to search for.", default, string.Empty); setting_definitions.AddTextSetting(DOCUMENT_REFERENCE, "Document Reference", "The document reference to search for.", default, string.Empty); setting_definitions.AddTextSetting(DOCUMENT_STATUS, "Document Status", "Search on the document status field for an exact match (e.g. Posted). Ignored when blank.", default, string.Empty); setting_definitions.AddTextSetting(DOCUMENT_DATE, "Document Date", "Search on the document date field for an exact match (e.g. 2023-02-27). Ignored when blank.", default, string.Empty); setting_definitions.AddTextSetting(INVOICE_AMOUNT, "Invoice Amount", "The Invoice Amount to search for."); }
 /// <summary>
 /// All seven values, defaults included, pass through placeholder replacement before use. The
 /// invoice amount is kept as text in Amount with no decimal check, so a malformed amount is passed
 /// on to the search rather than failing here.
 /// </summary>
 public PurchaseInvoiceSearchOptions GetSearchParamsFromSettings(IContext context, ISettings validation_settings) { return new PurchaseInvoiceSearchOptions { DocumentRegister = context.ReplacePlaceholders(validation_settings[DOCUMENT_REGISTER].Value), SupplierLedgerName = context.ReplacePlaceholders(validation_settings[SUPPLIER_LEDGER_NAME].Value), SupplierAccountNumber = context.ReplacePlaceholders(validation_settings[SUPPLIER_ACCOUNT_NUMBER].Value), DocumentReference = context.ReplacePlaceholders(validation_settings[DOCUMENT_REFERENCE].Value), DocumentStatus = context.ReplacePlaceholders(validation_settings[DOCUMENT_STATUS].Value), DocumentDate = context.ReplacePlaceholders(validation_settings[DOCUMENT_DATE].Value), Amount = context.ReplacePlaceholders(validation_settings[INVOICE_AMOUNT].Value) }; }
 /// <summary>
 /// Only the page size is set on the request, and Validate passes it as 1. The caller fetches and
 /// disposes the returned collection.
 /// </summary>
 public IApiCollection<IPurchaseInvoiceDetails> ExecuteSearchAsync(IContext context, IFinancialsClient client, PurchaseInvoiceSearchOptions search_params, int page_size) { context.Logger.LogInformation("Searching purchase invoices list"); ISearchElement<PurchaseInvoiceSearchFields> search = new PurchaseInvoiceSearchMapper().Map(search_params); RequestOptions requestOptions = new(page_size); return client.SearchPurchaseInvoiceListAsync(search, requestOptions); }
} }
