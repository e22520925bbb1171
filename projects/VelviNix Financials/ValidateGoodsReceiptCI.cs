/*
 * Supplies the CI variant of the goods receipt lookup to the generic validator. It follows the
 * same settings, parameter-building and search sequence as the goods receipt handler, but searches
 * on location code and back order number, using its own CI search mapper and list call.
 */
using Microsoft.Extensions.Logging; using PriraTor.Connectors.Sdk.Client; using PriraTor.Connectors.VelviNix.Financials.Common; using VelviNix.FinancialsApis; using VelviNix.FinancialsApis.Search; using VelviNix.FinancialsApis.Search.SearchFields; namespace PriraTor.Connectors.VelviNix.Financials.Client.Actions {
internal class ValidateGoodsReceiptCI : IValidateHandler<GoodsReceiptCISearchOptions, IGoodsReceiptDetailsCI> {
 /// <summary>
 /// Setting keys are shared by definition and lookup, and none has a default value here.
 /// </summary>
 private const string API_ENDPOINT_SUFFIX = "ApiEndpointSuffix"; private const string PURCHASE_ORDER_NUMBER = "PurchaseOrderNumber"; private const string LOCATION_CODE = "LocationCode"; private const string TOTAL_RECEIPT_AMOUNT = "TotalReceiptAmount"; private const string BACK_ORDER_NUMBER = "BackOrderNumber"; public void AddSettingsDefinitions(ISettings setting_definitions) { setting_definitions.AddTextSetting(API_ENDPOINT_SUFFIX, "API Endpoint Suffix", "Customise the suffix to be used to query Goods Receipts Ci API endpoint, or leave blank to use the default"); setting_definitions.AddTextSetting(PURCHASE_ORDER_NUMBER, "Purchase Order Number", "The purchase order number to search for."); setting_definitions.AddTextSetting(LOCATION_CODE, "Purchase Order Location Code", "The purchase order location code to search for."); setting_definitions.AddTextSetting(TOTAL_RECEIPT_AMOUNT, "Total Receipt Amount", "The purchase order total receipt amount to search for."); setting_definitions.AddTextSetting(BACK_ORDER_NUMBER, "Back Order Number", "The purchase order back order number to search for"); }
 /// <summary>
 /// Every field except the endpoint suffix goes through placeholder replacement. The total receipt
 /// amount stays text and is not parsed here, so an unparsable amount raises no FormatException at
 /// this step.
 /// </summary>
 public GoodsReceiptCISearchOptions GetSearchParamsFromSettings(IContext context, ISettings validation_settings) { return new GoodsReceiptCISearchOptions { ApiEndpointSuffix = validation_settings[API_ENDPOINT_SUFFIX].Value, PurchaseOrderNumber = context.ReplacePlaceholders(validation_settings[PURCHASE_ORDER_NUMBER].Value), LocationCode = context.ReplacePlaceholders(validation_settings[LOCATION_CODE].Value), TotalReceiptAmount = context.ReplacePlaceholders(validation_settings[TOTAL_RECEIPT_AMOUNT].Value), BackOrderNumber = context.ReplacePlaceholders(validation_settings[BACK_ORDER_NUMBER].Value) }; }
 /// <summary>
 /// A blank endpoint suffix leaves the request on the default endpoint, and a non-empty one
 /// overrides it. The collection is returned unfetched, and Validate reads its first page with page
 /// size 1.
 /// </summary>
 public IApiCollection<IGoodsReceiptDetailsCI> ExecuteSearchAsync(IContext context, IFinancialsClient client, GoodsReceiptCISearchOptions search_params, int page_size) { context.Logger.LogInformation("Searching goods receipts list"); ISearchElement<GoodsReceiptCISearchFields> search = new GoodsReceiptCISearchMapper().Map(search_params); var requestOptions = new RequestOptions(page_size); if (!string.IsNullOrEmpty(search_params.ApiEndpointSuffix)) { requestOptions.ApiEndpointSuffix = search_params.ApiEndpointSuffix; } return client.SearchGoodsReceiptListCIAsync(search, requestOptions); }
} }
