/*
 * Searches goods receipts in the financials API for a connector, either as a paged query or
 * through a modal search window. Six text settings are declared and read back by the same keys
 * into a GoodsReceiptSearchOptions. The total receipt amount is parsed into a nullable decimal at
 * that point, so a bad value fails when the options are built rather than during the search.
 * ExecuteSearchAsync maps the options to a filter and can redirect the request with a configured
 * endpoint suffix. ShowSearchWindow hands the options and any initial results to a presenter bound
 * to a SearchView.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.Connectors.VelviNix.Financials.Common;
using PriraTor.Connectors.VelviNix.Financials.Localisation;
using PriraTor.Connectors.VelviNix.Financials.UI.Presenters;
using PriraTor.Connectors.VelviNix.Financials.UI.Views;
using Microsoft.Extensions.Logging;
using VelviNix.FinancialsApis;

namespace PriraTor.Connectors.VelviNix.Financials.Client.Actions
{
    internal class SearchGoodsReceipts : ISearchHandler<GoodsReceiptSearchOptions, IGoodsReceiptDetails>
    {
        /// <summary>
        /// These setting keys are shared by AddSettingsDefinitions and GetSearchParamsFromSettings.
        /// Each key must match in both methods for the lookup to find the declared setting.
        /// </summary>
        private const string API_ENDPOINT_SUFFIX = "ApiEndpointSuffix";
        private const string PURCHASE_ORDER_NUMBER = "PurchaseOrderNumber";
        private const string PURCHASING_SYSTEM = "PurchasingSystem";
        private const string TOTAL_RECEIPT_INCLUDING_BASE_AMOUNT = "TotalReceiptIncludingBaseAmount";
        private const string REFERENCE1 = "Reference1";
        private const string REFERENCE2 = "Reference2";

        public void AddSettingsDefinitions(ISettings setting_definitions)
        {
            // Leaving this setting blank keeps the client's default endpoint, because
            // ExecuteSearchAsync sets the suffix only when it is non-empty.
            setting_definitions.AddTextSetting(API_ENDPOINT_SUFFIX, "API Endpoint Suffix", "Customise the suffix to be used to query Goods Receipts API endpoint, or leave blank to use the default", default, string.Empty);
            setting_definitions.AddTextSetting(PURCHASE_ORDER_NUMBER, "Purchase Order Number", "The purchase order number to search for.");
            setting_definitions.AddTextSetting(PURCHASING_SYSTEM, "Purchasing System", "The purchasing system to search for.");
            setting_definitions.AddTextSetting(TOTAL_RECEIPT_INCLUDING_BASE_AMOUNT, "Total Receipt Amount (Including Base Amount)", "The purchase order total receipt amount to search for.");
            setting_definitions.AddTextSetting(REFERENCE1, "Reference 1", "Filter purchase orders on the Reference1 field.");
            setting_definitions.AddTextSetting(REFERENCE2, "Reference 2", "Filter purchase orders on the Reference2 field.");
        }

        public string DefaultDisplayValueFormat => "{PurchaseReceiptNumber}";

        public GoodsReceiptSearchOptions GetSearchParamsFromSettings(IContext context, ISettings search_settings)
        {
            var total_receipt_amount_string = context.ReplacePlaceholders(search_settings[TOTAL_RECEIPT_INCLUDING_BASE_AMOUNT].Value);

            // This value stays null when the setting is null or empty, so no amount is supplied.
            // Otherwise the text must parse, or the method throws.
            decimal? total_receipt_including_base_amount = default;
            if (!string.IsNullOrEmpty(total_receipt_amount_string))
            {
                // decimal.TryParse uses the invariant culture, so separators do not follow the machine's
                // regional settings.
                if (decimal.TryParse(total_receipt_amount_string, NumberStyles.Number, CultureInfo.InvariantCulture, out var total))
                {
                    total_receipt_including_base_amount = total;
                }
                else
                {
                    // Whitespace-only or non-numeric text such as "abc" fails TryParse and ends
                    // here with a FormatException that names the offending value. By contrast,
                    // "1,234.50" parses to 1234.50, because NumberStyles.Number allows a thousands
                    // separator.
                    throw new System.FormatException($"The value, '{total_receipt_amount_string}', for the Total Receipt Amount setting is not a valid decimal format");
                }
            }

            return new GoodsReceiptSearchOptions
            {
                ApiEndpointSuffix = search_settings[API_ENDPOINT_SUFFIX].Value,
                PurchaseOrderNumber = context.ReplacePlaceholders(search_settings[PURCHASE_ORDER_NUMBER].Value),
                PurchasingSystem = context.ReplacePlaceholders(search_settings[PURCHASING_SYSTEM].Value),
                TotalReceiptIncludingBaseAmount = total_receipt_including_base_amount,
                Reference1 = context.ReplacePlaceholders(search_settings[REFERENCE1].Value),
                Reference2 = context.ReplacePlaceholders(search_settings[REFERENCE2].Value),
            };
        }

        public IApiCollection<IGoodsReceiptDetails> ExecuteSearchAsync(IContext context, IFinancialsClient client, GoodsReceiptSearchOptions search_params, int page_size, CancellationToken cancellation_token)
        {
            context.Logger.LogInformation("Searching goods receipts list");
            // A new mapper is created for every search. Map takes only the options here, whereas
            // the contract handlers also pass a second argument.
            var filter = new GoodsReceiptSearchMapper().Map(search_params);

            var request_options = new RequestOptions(page_size);

            // Only a non-empty suffix overrides RequestOptions, so a blank setting leaves
            // ApiEndpointSuffix as the constructor set it.
            if (!string.IsNullOrEmpty(search_params.ApiEndpointSuffix))
            {
                request_options.ApiEndpointSuffix = search_params.ApiEndpointSuffix;
            }
            return client.SearchGoodsReceiptListAsync(filter, request_options, cancellation_token);
        }

        public (ActionResult, IGoodsReceiptDetails) ShowSearchWindow(IContext context, IFinancialsClient client, LocalisationHelper localisation, ISetting form_position, IEnumerable<string> display_fields, GoodsReceiptSearchOptions search_params, List<IGoodsReceiptDetails> initial_search_results)
        {
            var view = new SearchView();
            // The options and initial results go to the presenter, which is attached to the view
            // before the dialog is shown.
            var presenter = new GoodsReceiptSearchPresenter(context.Logger, client, display_fields, search_params, initial_search_results);
            presenter.AttachView(view);
            context.Logger.LogInformation("Showing Goods Receipt Search");
            var show_result = context.GetService<IWindowManager>().ShowDialog(view, form_position, new IntPtr?(context.OwnerWindowHandle), WindowStartupLocation.CenterOwner);

            // A dialog result of true returns Success with the presenter's SelectedItem. Any other
            // result returns Cancel and a null receipt.
            return show_result == true ? (ActionResult.Success, presenter.SelectedItem) : (ActionResult.Cancel, (IGoodsReceiptDetails)null);
        }
    }
    
}
