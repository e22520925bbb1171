/*
 * Handles purchase order validation in three steps. It declares the text settings a user fills in
 * and reads them back into PurchaseOrderSearchOptions, filling placeholders from the context. It
 * then maps those options to a search and runs a paged purchase order list query on the financials
 * client. The setting key constants link the definitions to the read-back, so the steps must be
 * used in that order with the same keys.
 */
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.VelviNix.Financials.Common;
using System.Threading;
using VelviNix.FinancialsApis;

namespace PriraTor.Connectors.VelviNix.Financials.Client.Actions
{
    internal class ValidatePurchaseOrder : IValidateHandler<PurchaseOrderSearchOptions, IPurchaseOrderDetails>
    {
        /// <summary>
        /// Each key both registers a setting and reads its value later, so renaming one here
        /// changes both sides together.
        /// </summary>
        private const string API_ENDPOINT_SUFFIX = "ApiEndpointSuffix";
        private const string PURCHASING_SYSTEM = "PurchasingSystem";
        private const string SUPPLIER_ACCOUNT_NUMBER = "SupplierAccountNumber";
        private const string PURCHASE_ORDER_NUMBER = "PurchaseOrderNumber";
        private const string PURCHASE_ORDER_STATUS = "PurchaseOrderStatus";
        private const string REFERENCE1 = "Reference1";
        private const string REFERENCE2 = "Reference2";
        private const string USER_FIELD1 = "UserField1";
        private const string USER_FIELD2 = "UserField2";
        private const string USER_FIELD3 = "UserField3";

        public void AddSettingsDefinitions(ISettings setting_definitions)
        {
            setting_definitions.AddTextSetting(API_ENDPOINT_SUFFIX, "API Endpoint Suffix", "Customise the suffix to be used to query Purchase Orders Ci API endpoint, or leave blank to use the default");
            // Only this setting is registered with an explicit validation option (None) and the
            // extra value "CAUP".
            setting_definitions.AddTextSetting(PURCHASING_SYSTEM, "Purchasing System", "The document register to search.", ConnectorTextBoxValidations.None, "CAUP");
            setting_definitions.AddTextSetting(SUPPLIER_ACCOUNT_NUMBER, "Supplier Account Number", "The supplier account number to search for.");
            setting_definitions.AddTextSetting(PURCHASE_ORDER_NUMBER, "Purchase Order Number", "The purchase order number to search for.");
            setting_definitions.AddTextSetting(PURCHASE_ORDER_STATUS, "Purchase Order Status", "The purchase order status to search for.");
            setting_definitions.AddTextSetting(REFERENCE1, "Reference 1", "Filter purchase orders on the Reference1 field.");
            setting_definitions.AddTextSetting(REFERENCE2, "Reference 2", "Filter purchase orders on the Reference2 field.");
            setting_definitions.AddTextSetting(USER_FIELD1, "User Field 1", "Filter purchase orders on the UserField1 field.");
            setting_definitions.AddTextSetting(USER_FIELD2, "User Field 2", "Filter purchase orders on the UserField2 field.");
            setting_definitions.AddTextSetting(USER_FIELD3, "User Field 3", "Filter purchase orders on the UserField3 field.");
        }

        public PurchaseOrderSearchOptions GetSearchParamsFromSettings(IContext context, ISettings validation_settings)
        {
            // Every field except ApiEndpointSuffix goes through ReplacePlaceholders, so the suffix
            // is taken exactly as typed while the search values can be built from context data.
            return new PurchaseOrderSearchOptions
            {
                ApiEndpointSuffix = validation_settings[API_ENDPOINT_SUFFIX].Value,
                PurchasingSystem = context.ReplacePlaceholders(validation_settings[PURCHASING_SYSTEM].Value),
                SupplierAccountNumber = context.ReplacePlaceholders(validation_settings[SUPPLIER_ACCOUNT_NUMBER].Value),
                PONumber = context.ReplacePlaceholders(validation_settings[PURCHASE_ORDER_NUMBER].Value),
                POStatus = context.ReplacePlaceholders(validation_settings[PURCHASE_ORDER_STATUS].Value),
                Reference1 = context.ReplacePlaceholders(validation_settings[REFERENCE1].Value),
                Reference2 = context.ReplacePlaceholders(validation_settings[REFERENCE2].Value),
                UserField1 = context.ReplacePlaceholders(validation_settings[USER_FIELD1].Value),
                UserField2 = context.ReplacePlaceholders(validation_settings[USER_FIELD2].Value),
                UserField3 = context.ReplacePlaceholders(validation_settings[USER_FIELD3].Value),
            };
        }

        /// <summary>
        /// The client's collection is returned directly without awaiting, and
        /// CancellationToken.None means this search cannot be cancelled from here.
        /// </summary>
        public IApiCollection<IPurchaseOrderDetails> ExecuteSearchAsync(IContext context, IFinancialsClient client, PurchaseOrderSearchOptions search_params, int page_size)
        {
            context.Logger.LogInformation("Searching purchase orders list");

            // A new mapper is created on each call, so no mapping state carries over between
            // searches.
            var search = new PurchaseOrderSearchMapper()
                .Map(search_params);

            // page_size goes into RequestOptions unchanged and sets how many purchase orders each
            // page of the returned collection asks for.
            var requestOptions = new RequestOptions(page_size);
            // A null or empty suffix leaves RequestOptions unchanged, which the setting
            // description calls the default endpoint. Any other value replaces it, e.g. a
            // user-entered suffix is sent exactly as typed.
            if (!string.IsNullOrEmpty(search_params.ApiEndpointSuffix))
            {
                requestOptions.ApiEndpointSuffix = search_params.ApiEndpointSuffix;
            }
            return client.SearchPurchaseOrderListAsync(search, requestOptions, CancellationToken.None);
        }
    }
}
