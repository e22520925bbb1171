/*
 * Supplies the goods receipt lookup to the generic validator by declaring search settings, turning
 * their values into GoodsReceiptSearchOptions and starting the goods receipt list search. Validate
 * calls AddSettingsDefinitions when defining settings. For each validation it then calls
 * GetSearchParamsFromSettings, followed by ExecuteSearchAsync with page size 1. Every field except
 * the endpoint suffix passes through placeholder replacement. The total receipt amount becomes a
 * nullable decimal rather than text.
 */
using System; using System.Globalization; using Microsoft.Extensions.Logging; using PriraTor.Connectors.Sdk.Client; using PriraTor.Connectors.VelviNix.Financials.Common; using VelviNix.FinancialsApis; using VelviNix.FinancialsApis.Search; using VelviNix.FinancialsApis.Search.SearchFields; namespace PriraTor.Connectors.VelviNix.Financials.Client.Actions {
internal class ValidateGoodsReceipt : IValidateHandler<GoodsReceiptSearchOptions, IGoodsReceiptDetails> {
 /// <summary>
 /// These keys name the settings both when they are defined and when GetSearchParamsFromSettings
 /// reads them, so a rename must change both uses together. All six are free-text settings, and
 /// none is given a default value here.
 /// </summary>
 private const string API_ENDPOINT_SUFFIX = "ApiEndpointSuffix"; private const string PURCHASE_ORDER_NUMBER = "PurchaseOrderNumber"; private const string PURCHASING_SYSTEM = "PurchasingSystem"; private const string TOTAL_RECEIPT_INCLUDING_BASE_AMOUNT = "TotalReceiptIncludingBaseAmount"; private const string REFERENCE1 = "Reference1"; private const string REFERENCE2 = "Reference2"; public void AddSettingsDefinitions(ISettings setting_definitions) { setting_definitions.AddTextSetting(API_ENDPOINT_SUFFIX, "API Endpoint Suffix", "Customise the suffix to be used to query Goods Receipts API endpoint, or leave blank to use the default"); setting_definitions.AddTextSetting(PURCHASE_ORDER_NUMBER, "Purchase Order Number", "The purchase order number to search for."); setting_definitions.AddTextSetting(PURCHASING_SYSTEM, "Purchasing System", "The purchasing system to search for."); setting_definitions.AddTextSetting(TOTAL_RECEIPT_INCLUDING_BASE_AMOUNT, "Total Receipt Amount (Including Base Amount)", "The purchase order total receipt amount to search for."); setting_definitions.AddTextSetting(REFERENCE1, "Reference 1", "Filter purchase orders on the Reference1 field."); setting_definitions.AddTextSetting(REFERENCE2, "Reference 2", "Filter purchase orders on the Reference2 field."); }
 /// <summary>
 /// An empty amount after placeholder replacement leaves the filter null (not applied). A non-empty
 /// value that decimal.TryParse rejects, such as "12,50x", throws FormatException, which the caller
 /// reports as an Error rather than a failed validation. Parsing uses the invariant culture.
 /// </summary>
 public GoodsReceiptSearchOptions GetSearchParamsFromSettings(IContext context, ISettings validation_settings) { var total_receipt_amount = context.ReplacePlaceholders(validation_settings[TOTAL_RECEIPT_INCLUDING_BASE_AMOUNT].Value); decimal? total_receipt_amount_decimal = null; if (!string.IsNullOrEmpty(total_receipt_amount)) { if (decimal.TryParse(total_receipt_amount, NumberStyles.Number, CultureInfo.InvariantCulture, out var total_receipt_amount_decimal_temp)) { total_receipt_amount_decimal = total_receipt_amount_decimal_temp; } else { throw new FormatException($"The value, '{total_receipt_amount}', for the Total Receipt Amount setting is not a valid decimal format"); } } return new GoodsReceiptSearchOptions { ApiEndpointSuffix = validation_settings[API_ENDPOINT_SUFFIX].Value, PurchaseOrderNumber = context.ReplacePlaceholders(validation_settings[PURCHASE_ORDER_NUMBER].Value), PurchasingSystem = context.ReplacePlaceholders(validation_settings[PURCHASING_SYSTEM].Value), TotalReceiptIncludingBaseAmount = total_receipt_amount_decimal, Reference1 = context.ReplacePlaceholders(validation_settings[REFERENCE1].Value), Reference2 = context.ReplacePlaceholders(validation_settings[REFERENCE2].Value) }; }
 /// <summary>
 /// Maps the options to a search element, then sets the page size on the request. A non-empty
 /// endpoint suffix overrides the default endpoint, and a blank one keeps the standard endpoint.
 /// Unlike the other fields, the suffix is taken verbatim, without placeholder replacement. The
 /// returned collection is not fetched here: Validate awaits its first page and disposes it.
 /// </summary>
 public IApiCollection<IGoodsReceiptDetails> ExecuteSearchAsync(IContext context, IFinancialsClient client, GoodsReceiptSearchOptions search_params, int page_size) { context.Logger.LogInformation("Searching goods receipts list"); ISearchElement<GoodsReceiptSearchFields> search = new GoodsReceiptSearchMapper().Map(search_params); var requestOptions = new RequestOptions(page_size); if (!string.IsNullOrEmpty(search_params.ApiEndpointSuffix)) { requestOptions.ApiEndpointSuffix = search_params.ApiEndpointSuffix; } return client.SearchGoodsReceiptListAsync(search, requestOptions); }
} }
