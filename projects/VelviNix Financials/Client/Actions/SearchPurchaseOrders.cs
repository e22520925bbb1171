/*
 * Connects purchase-order lookup to the settings, search and dialog hooks of ISearchHandler.
 * AddSettingsDefinitions declares text settings under constant keys. GetSearchParamsFromSettings
 * reads those same keys back into a PurchaseOrderSearchOptions. That options object feeds two
 * paths. ExecuteSearchAsync maps it to a request and asks the client for a paged collection.
 * ShowSearchWindow passes it, with any earlier results, to a presenter behind a modal search
 * window and returns the chosen order. Nothing is kept between calls, so each method works only
 * from its arguments.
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
    /// <summary>
    /// Stateless: every member builds what it needs from its parameters, so one instance can serve
    /// any number of searches.
    /// </summary>
    internal class SearchPurchaseOrders : ISearchHandler<PurchaseOrderSearchOptions, IPurchaseOrderDetails>
    {
        /// <summary>
        /// Each key is used twice, once to declare a setting and once to read it back in
        /// GetSearchParamsFromSettings. Sharing the constant keeps the two in step, so a new filter
        /// needs a key here, a definition and a read.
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
            // Unlike the other settings, this one is read back verbatim, without placeholder
            // replacement. A blank value leaves the request's endpoint suffix untouched.
            setting_definitions.AddTextSetting(
                API_ENDPOINT_SUFFIX,
                "API Endpoint Suffix",
                "Customise the suffix to be used to query Purchase Orders API endpoint, or leave blank to use the default");

            // The only setting in this handler with a default value; the rest start empty.
            setting_definitions.AddTextSetting(
                PURCHASING_SYSTEM,
                "Purchasing System",
                "The document register to search.",
                default_value: "CAUP");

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

            setting_definitions.AddTextSetting(
                REFERENCE1,
                "Reference 1",
                "Filter purchase orders on the Reference1 field.");

            setting_definitions.AddTextSetting(
                REFERENCE2,
                "Reference 2",
                "Filter purchase orders on the Reference2 field.");

            setting_definitions.AddTextSetting(
                USER_FIELD1,
                "User Field 1",
                "Filter purchase orders on the UserField1 field.");

            setting_definitions.AddTextSetting(
                USER_FIELD2,
                "User Field 2",
                "Filter purchase orders on the UserField2 field.");

            setting_definitions.AddTextSetting(
                USER_FIELD3,
                "User Field 3",
                "Filter purchase orders on the UserField3 field.");
        }

        /// <summary>
        /// A braced field name, so by default a found order is shown by its OrderNumber value.
        /// </summary>
        public string DefaultDisplayValueFormat => "{OrderNumber}";

        /// <summary>
        /// Every value except ApiEndpointSuffix goes through context.ReplacePlaceholders, so a
        /// setting can carry context placeholders instead of fixed text. Settings left blank are
        /// passed through like any other value.
        /// </summary>
        public PurchaseOrderSearchOptions GetSearchParamsFromSettings(
            IContext context,
            ISettings search_settings)
        {
            return new PurchaseOrderSearchOptions
            {
                ApiEndpointSuffix = search_settings[API_ENDPOINT_SUFFIX].Value,
                PurchasingSystem = context.ReplacePlaceholders(search_settings[PURCHASING_SYSTEM].Value),
                SupplierAccountNumber = context.ReplacePlaceholders(search_settings[SUPPLIER_ACCOUNT_NUMBER].Value),
                PONumber = context.ReplacePlaceholders(search_settings[PURCHASE_ORDER_NUMBER].Value),
                POStatus = context.ReplacePlaceholders(search_settings[PURCHASE_ORDER_STATUS].Value),
                Reference1 = context.ReplacePlaceholders(search_settings[REFERENCE1].Value),
                Reference2 = context.ReplacePlaceholders(search_settings[REFERENCE2].Value),
                UserField1 = context.ReplacePlaceholders(search_settings[USER_FIELD1].Value),
                UserField2 = context.ReplacePlaceholders(search_settings[USER_FIELD2].Value),
                UserField3 = context.ReplacePlaceholders(search_settings[USER_FIELD3].Value),
            };
        }

        public IApiCollection<IPurchaseOrderDetails> ExecuteSearchAsync(
            IContext context,
            IFinancialsClient client,
            PurchaseOrderSearchOptions search_params,
            int page_size,
            CancellationToken cancellation_token)
        {
            context.Logger.LogInformation("Searching purchase orders list");

            // A new mapper is made on each call, so no mapping state carries from one search to
            // the next.
            var searchmapper = new PurchaseOrderSearchMapper();
            var request = searchmapper.Map(search_params);
            // The page size from the caller is the only value put into RequestOptions up front.
            var options = new RequestOptions(page_size);

            // Null and "" both skip the assignment, so the RequestOptions default stays in force.
            // For example, "v2" is copied across, while an empty setting is not.
            if(!string.IsNullOrEmpty(search_params.ApiEndpointSuffix))
            {
                options.ApiEndpointSuffix = search_params.ApiEndpointSuffix;
            }

            return client.SearchPurchaseOrderListAsync(request, options, cancellation_token);
        }

        public (ActionResult, IPurchaseOrderDetails) ShowSearchWindow(
            IContext context,
            IFinancialsClient client,
            LocalisationHelper localisation,
            ISetting form_position,
            IEnumerable<string> display_fields,
            PurchaseOrderSearchOptions search_params,
            List<IPurchaseOrderDetails> initial_search_results)
        {
            var searchview = new SearchView();
            var presenter = new PurchaseOrderSearchPresenter(
                context.Logger,
                client,
                display_fields,
                search_params,
                initial_search_results);

            // The view is attached before ShowDialog runs, so the presenter is wired to the window
            // for the whole time it is open.
            presenter.AttachView(searchview);
            context.Logger.LogInformation("Showing Purchase Order Search");

            var dialog_result = context.GetService<PriraTor.Connectors.Sdk.UI.IWindowManager>().ShowDialog(
                searchview,
                form_position,
                context.OwnerWindowHandle);

            // ShowDialog returns a nullable bool; only an explicit true counts as a selection, so
            // false and null (closed without choosing) both give Cancelled.
            if(dialog_result == true)
            {
                // SelectedItem is read only after the dialog has closed. The ! just silences the
                // nullable warning and performs no check.
                return (ActionResult.Success, presenter.SelectedItem!);
            }

            // On cancel callers must check the ActionResult before using the item, which is null
            // despite the non-nullable type.
            return (ActionResult.Cancelled, null!);
        }
    }
}
