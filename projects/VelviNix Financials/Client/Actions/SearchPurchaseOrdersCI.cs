/*
 * Handles a purchase-order search against the CI list endpoint through the ISearchHandler hooks.
 * AddSettingsDefinitions declares a smaller set of text settings, adding a location code filter
 * and dropping the purchasing system and extra reference fields. GetSearchParamsFromSettings reads
 * those keys into a PurchaseOrderCISearchOptions. ExecuteSearchAsync sends that to
 * SearchPurchaseOrderListCIAsync through the CI mapper. ShowSearchWindow runs the CI presenter in
 * a modal window. The class holds no state.
 */
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.VelviNix.Financials.Api;
using PriraTor.Connectors.VelviNix.Financials.Common;
using PriraTor.Connectors.VelviNix.Financials.Localisation;
using PriraTor.Connectors.VelviNix.Financials.UI.Presenters;
using PriraTor.Connectors.VelviNix.Financials.UI.Views;
using Microsoft.Extensions.Logging;
using System.Collections.Generic;
using System.Threading;
using VelviNix.FinancialsApis;

namespace PriraTor.Connectors.VelviNix.Financials.Client.Actions
{
    internal class SearchPurchaseOrdersCI : ISearchHandler<PurchaseOrderCISearchOptions, IPurchaseOrderDetailsCI>
    {
        /// <summary>
        /// Each key both declares a setting and reads it back, so the two methods stay in step
        /// through these constants.
        /// </summary>
        private const string API_ENDPOINT_SUFFIX = "ApiEndpointSuffix";
        private const string SUPPLIER_ACCOUNT_NUMBER = "SupplierAccountNumber";
        private const string PURCHASE_ORDER_NUMBER = "PurchaseOrderNumber";
        private const string PURCHASE_ORDER_STATUS = "PurchaseOrderStatus";
        private const string LOCATION_CODE = "LocationCode";
        private const string REFERENCE1 = "Reference1";

        public void AddSettingsDefinitions(ISettings setting_definitions)
        {
            setting_definitions.AddTextSetting(
                API_ENDPOINT_SUFFIX,
                "API Endpoint Suffix",
                "Customise the suffix to be used to query Purchase Orders Ci API endpoint, or leave blank to use the default");

            setting_definitions.AddTextSetting(
                SUPPLIER_ACCOUNT_NUMBER,
                "Supplier Account Number",
                "The supplier account number to search for.");

            setting_definitions.AddTextSetting(
                PURCHASE_ORDER_NUMBER,
                "Purchase Order Number",
                "The purchase order number to search for.");

            setting_definitions.AddTextSetting(
                PURCHASE_ORDER_STATUS,
                "Purchase Order Status",
                "The purchase order status to search for.");

            // Only this handler defines a location code filter; it reaches the request as
            // LocationCode.
            setting_definitions.AddTextSetting(
                LOCATION_CODE,
                "Purchase Order Location Code",
                "The purchase order location code to search for.");

            setting_definitions.AddTextSetting(
                REFERENCE1,
                "Reference 1",
                "Filter purchase orders on the Reference1 field.");
        }

        public string DefaultDisplayValueFormat => "{OrderNumber}";

        public PurchaseOrderCISearchOptions GetSearchParamsFromSettings(
            IContext context,
            ISettings search_settings)
        {
            // ApiEndpointSuffix is taken as typed. Every other value is passed through
            // context.ReplacePlaceholders first, so it can hold context placeholders.
            return new PurchaseOrderCISearchOptions
            {
                ApiEndpointSuffix = search_settings[API_ENDPOINT_SUFFIX].Value,
                SupplierAccountNumber = context.ReplacePlaceholders(search_settings[SUPPLIER_ACCOUNT_NUMBER].Value),
                PONumber = context.ReplacePlaceholders(search_settings[PURCHASE_ORDER_NUMBER].Value),
                POStatus = context.ReplacePlaceholders(search_settings[PURCHASE_ORDER_STATUS].Value),
                LocationCode = context.ReplacePlaceholders(search_settings[LOCATION_CODE].Value),
                Reference1 = context.ReplacePlaceholders(search_settings[REFERENCE1].Value),
            };
        }

        public IApiCollection<IPurchaseOrderDetailsCI> ExecuteSearchAsync(
            IContext context,
            IFinancialsClient client,
            PurchaseOrderCISearchOptions search_params,
            int page_size,
            CancellationToken cancellation_token)
        {
            context.Logger.LogInformation("Searching purchase orders list");

            // The CI mapper turns the options into the request type for the CI endpoint. A fresh
            // instance is made for each search.
            var searchmapper = new PurchaseOrderCISearchMapper();
            var request = searchmapper.Map(search_params);
            var options = new RequestOptions(page_size);

            // A null or empty suffix leaves the RequestOptions default in place. Any other text
            // replaces it.
            if (!string.IsNullOrEmpty(search_params.ApiEndpointSuffix))
            {
                options.ApiEndpointSuffix = search_params.ApiEndpointSuffix;
            }

            return client.SearchPurchaseOrderListCIAsync(request, options, cancellation_token);
        }

        public (ActionResult, IPurchaseOrderDetailsCI) ShowSearchWindow(
            IContext context,
            IFinancialsClient client,
            LocalisationHelper localisation,
            ISetting form_position,
            IEnumerable<string> display_fields,
            PurchaseOrderCISearchOptions search_params,
            List<IPurchaseOrderDetailsCI> initial_search_results)
        {
            var searchview = new SearchView();
            var presenter = new PurchaseOrderSearchCIPresenter(
                context.Logger,
                client,
                display_fields,
                search_params,
                initial_search_results);

            // The presenter is bound to the view before the dialog opens, so it drives the window
            // from the start.
            presenter.AttachView(searchview);
            context.Logger.LogInformation("Showing Purchase Order Search");

            var dialog_result = context.GetService<PriraTor.Connectors.Sdk.UI.IWindowManager>().ShowDialog(
                searchview,
                form_position,
                context.OwnerWindowHandle);

            // Only an explicit true selects; false and null, the two other values of the nullable
            // result, both fall through to Cancelled.
            if (dialog_result == true)
            {
                return (ActionResult.Success, presenter.SelectedItem!);
            }

            // The item is null on cancel; callers go by the ActionResult.
            return (ActionResult.Cancelled, null!);
        }
    }
}
