/*
 * Handles the CI variant of purchase order validation. It registers settings for endpoint suffix,
 * supplier account, order number, status and location code. It reads these back into
 * PurchaseOrderCISearchOptions, maps them to a CI search and runs the CI purchase order list
 * query. The key constants tie each registered setting to the value read in
 * GetSearchParamsFromSettings.
 */
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.VelviNix.Financials.Common;
using System.Threading;
using VelviNix.FinancialsApis;

namespace PriraTor.Connectors.VelviNix.Financials.Client.Actions
{
    internal class ValidatePurchaseOrderCI : IValidateHandler<PurchaseOrderCISearchOptions, IPurchaseOrderDetailsCI>
    {
        private const string API_ENDPOINT_SUFFIX = "ApiEndpointSuffix";
        private const string SUPPLIER_ACCOUNT_NUMBER = "SupplierAccountNumber";
        private const string PURCHASE_ORDER_NUMBER = "PurchaseOrderNumber";
        private const string PURCHASE_ORDER_STATUS = "PurchaseOrderStatus";
        /// <summary>
        /// Location code is the one filter specific to this handler, and it is read back into
        /// LocationCode.
        /// </summary>
        private const string LOCATION_CODE = "LocationCode";

        public void AddSettingsDefinitions(ISettings setting_definitions)
        {
            setting_definitions.AddTextSetting(API_ENDPOINT_SUFFIX, "API Endpoint Suffix", "Customise the suffix to be used to query Purchase Orders Ci API endpoint, or leave blank to use the default");
            setting_definitions.AddTextSetting(SUPPLIER_ACCOUNT_NUMBER, "Supplier Account Number", "The supplier account number to search for.");
            setting_definitions.AddTextSetting(SUPPLIER_ACCOUNT_NUMBER, "Supplier Account Number", "The supplier account number to search for.");
            setting_definitions.AddTextSetting(PURCHASE_ORDER_NUMBER, "Purchase Order Number", "The purchase order number to search for.");
            setting_definitions.AddTextSetting(PURCHASE_ORDER_STATUS, "Purchase Order Status", "The purchase order status to search for.");
            setting_definitions.AddTextSetting(LOCATION_CODE, "Purchase Order Location Code", "The purchase order location code to search for.");
        }

        public PurchaseOrderCISearchOptions GetSearchParamsFromSettings(IContext context, ISettings validation_settings)
        {
            // Only ApiEndpointSuffix skips ReplacePlaceholders. The four filter values are
            // resolved against the context before mapping.
            return new PurchaseOrderCISearchOptions
            {
                ApiEndpointSuffix = validation_settings[API_ENDPOINT_SUFFIX].Value,
                SupplierAccountNumber = context.ReplacePlaceholders(validation_settings[SUPPLIER_ACCOUNT_NUMBER].Value),
                PONumber = context.ReplacePlaceholders(validation_settings[PURCHASE_ORDER_NUMBER].Value),
                POStatus = context.ReplacePlaceholders(validation_settings[PURCHASE_ORDER_STATUS].Value),
                LocationCode = context.ReplacePlaceholders(validation_settings[LOCATION_CODE].Value),
            };
        }

        /// <summary>
        /// The collection from the CI search is returned unawaited, and CancellationToken.None
        /// leaves the call uncancellable from this handler.
        /// </summary>
        public IApiCollection<IPurchaseOrderDetailsCI> ExecuteSearchAsync(IContext context, IFinancialsClient client, PurchaseOrderCISearchOptions search_params, int page_size)
        {
            context.Logger.LogInformation("Searching purchase orders list");

            var search = new PurchaseOrderCISearchMapper()
                .Map(search_params);

            var requestOptions = new RequestOptions(page_size);
            // The suffix is copied onto the request only when it is non-empty. Otherwise
            // RequestOptions keeps its own value.
            if (!string.IsNullOrEmpty(search_params.ApiEndpointSuffix))
            {
                requestOptions.ApiEndpointSuffix = search_params.ApiEndpointSuffix;
            }
            return client.SearchPurchaseOrderListCIAsync(search, requestOptions, CancellationToken.None);
        }
    }
}
