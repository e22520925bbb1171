/*
 * Turns goods receipt search settings into a query against the financials client and can show a
 * modal window for picking one result. AddSettingsDefinitions registers five text settings under
 * the key constants, and GetSearchParamsFromSettings reads them back by the same keys into a
 * GoodsReceiptCISearchOptions. ExecuteSearchAsync maps those options to search elements and passes
 * them, with a page size and an optional endpoint suffix, to SearchGoodsReceiptListCIAsync.
 * ShowSearchWindow hands the same options and any earlier results to a presenter, shows the
 * dialog, and returns the presenter's selection or a cancel result.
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
    internal class SearchGoodsReceiptsCI : ISearchHandler<GoodsReceiptCISearchOptions, IGoodsReceiptDetailsCI>
    {
        /// <summary>
        /// Each key is used both when a setting is registered and when it is read, so renaming one
        /// side alone would make the indexer lookups in GetSearchParamsFromSettings miss their
        /// setting.
        /// </summary>
        private const string API_ENDPOINT_SUFFIX = "ApiEndpointSuffix";
        private const string PURCHASE_ORDER_NUMBER = "PurchaseOrderNumber";
        private const string LOCATION_CODE = "LocationCode";
        private const string TOTAL_RECEIPT_AMOUNT = "TotalReceiptAmount";
        private const string BACK_ORDER_NUMBER = "BackOrderNumber";

        /// <summary>
        /// All five settings are free text with no validation and an empty default, so a setting
        /// left alone reads back as an empty string.
        /// </summary>
        public void AddSettingsDefinitions(ISettings setting_definitions)
        {
            setting_definitions.AddTextSetting(
                API_ENDPOINT_SUFFIX,
                "API Endpoint Suffix",
                "Customise the suffix to be used to query Goods Receipts Ci API endpoint, or leave blank to use the default",
                ConnectorTextBoxValidations.None,
                string.Empty);

            setting_definitions.AddTextSetting(
                PURCHASE_ORDER_NUMBER,
                "Purchase Order Number",
                "The purchase order number to search for.",
                ConnectorTextBoxValidations.None,
                "");

            setting_definitions.AddTextSetting(
                LOCATION_CODE,
                "Purchase Order Location Code",
                "The purchase order location code to search for.",
                ConnectorTextBoxValidations.None,
                "");

            setting_definitions.AddTextSetting(
                TOTAL_RECEIPT_AMOUNT,
                "Total Receipt Amount",
                "The purchase order total receipt amount to search for.",
                ConnectorTextBoxValidations.None,
                "");

                setting_definitions.AddTextSetting(
                    BACK_ORDER_NUMBER,
                    "Back Order Number",
                    "The purchase order back order number to search for",
                    ConnectorTextBoxValidations.None,
                    "");
        }

        /// <summary>
        /// Template naming the result field shown by default, here the purchase receipt number in
        /// braces.
        /// </summary>
        public string DefaultDisplayValueFormat
        {
            get { return "{PurchaseReceiptNumber}"; }
        }

        /// <summary>
        /// Only the four search criteria go through ReplacePlaceholders; the endpoint suffix is
        /// copied as typed.
        /// </summary>
        public GoodsReceiptCISearchOptions GetSearchParamsFromSettings(IContext context, ISettings search_settings)
        {
            return new GoodsReceiptCISearchOptions
            {
                ApiEndpointSuffix = search_settings[API_ENDPOINT_SUFFIX].Value,
                PurchaseOrderNumber = context.ReplacePlaceholders(search_settings[PURCHASE_ORDER_NUMBER].Value),
                LocationCode = context.ReplacePlaceholders(search_settings[LOCATION_CODE].Value),
                TotalReceiptAmount = context.ReplacePlaceholders(search_settings[TOTAL_RECEIPT_AMOUNT].Value),
                BackOrderNumber = context.ReplacePlaceholders(search_settings[BACK_ORDER_NUMBER].Value)
            };
        }

        public IApiCollection<IGoodsReceiptDetailsCI> ExecuteSearchAsync(IContext context, IFinancialsClient client,
            GoodsReceiptCISearchOptions search_params, int page_size, CancellationToken cancellation_token)
        {
            context.Logger.LogInformation("Searching goods receipts list");
            var search_mapper = new GoodsReceiptCISearchMapper();
            // A fresh mapper is built on every call, so no mapping state carries over between
            // searches.
            var search_elements = search_mapper.Map(search_params);

            var request_params = new RequestOptions(page_size);
            // A null or empty suffix leaves RequestOptions with whatever suffix it was built with,
            // which is what the setting's "leave blank to use the default" text relies on.
            if (!string.IsNullOrEmpty(search_params.ApiEndpointSuffix))
            {
                request_params.ApiEndpointSuffix = search_params.ApiEndpointSuffix;
            }

            return client.SearchGoodsReceiptListCIAsync(search_elements, request_params, cancellation_token);
        }

        public (ActionResult, IGoodsReceiptDetailsCI) ShowSearchWindow(IContext context,
            IFinancialsClient client, LocalisationHelper localisation, ISetting form_position, IEnumerable<string> display_fields,
            GoodsReceiptCISearchOptions search_params, List<IGoodsReceiptDetailsCI> initial_search_results)
        {
            SearchView view = new SearchView();
            var presenter = new GoodsReceiptSearchCIPresenter(context.Logger,
                client, display_fields, search_params, initial_search_results);
            // The view is attached before ShowDialog so the presenter can fill it and track the
            // selection while the modal window is open.
            presenter.AttachView(view);

            context.Logger.LogInformation("Showing Goods Receipt Search");
            var open_result = context.GetService<IWindowManager>().ShowDialog(view, form_position, context.OwnerWindowHandle,
                WindowStartupLocation.CenterOwner);

            // Only a result equal to true counts as success; any other result returns Cancel with
            // a null item, even if a row was highlighted.
            if (open_result == true)
            {
                return (ActionResult.Success, presenter.SelectedItem);
            }
            return (ActionResult.Cancel, null);
        }
    }
}
