/*
 * Runs purchase order dissection searches driven by connector settings and can show a modal window
 * for choosing one dissection. AddSettingsDefinitions registers a filter expression, a checkbox
 * and four exact-match text fields, and GetSearchParamsFromSettings reads them back by the same
 * keys into a PurchaseOrderDissectionSearchOptions. ExecuteSearchAsync maps the options through a
 * mapper kept on the instance and passes the result to SearchPurchaseOrderDissectionListAsync.
 * ShowSearchWindow builds a presenter over the options and earlier results, shows the dialog, and
 * returns the selected item or a cancel result.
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
    internal sealed class SearchPurchaseOrderDissections : ISearchHandler<PurchaseOrderDissectionSearchOptions, IPurchaseOrderDissectionDetails>
    {
        /// <summary>
        /// The key strings connect each registered setting to its lookup in
        /// GetSearchParamsFromSettings; both sides must use the same constant.
        /// </summary>
        private const string FILTER_EXPRESSION = "FilterExpression";
        private const string USE_FILTER_EXPRESSION_IN_SEARCH_WINDOW = "UseFilterExpressionInSearchWindow";
        private const string PURCHASE_SYSTEM = "PurchaseSystem";
        private const string ORDER_NUMBER = "OrderNumber";
        private const string ACCOUNT_NUMBER = "AccountNumber";
        private const string LEDGER_CODE = "LedgerCode";
        /// <summary>
        /// Created once per handler instance and reused by every ExecuteSearchAsync call, unlike
        /// the other handlers, which build a mapper per call.
        /// </summary>
        private readonly PurchaseOrderDissectionSearchMapper _searchMapper = new PurchaseOrderDissectionSearchMapper();

        public void AddSettingsDefinitions(ISettings setting_definitions)
        {
            setting_definitions.AddTextSetting(FILTER_EXPRESSION,
                "Filter Expression",
                "The filter expression to use for the search",
                ConnectorTextBoxValidations.None,
                "");
            // The checkbox stores "true" when checked and "false" when unchecked, and starts
            // unchecked, so the filter expression is not used in the search window unless a user
            // opts in.
            setting_definitions.AddCheckBoxSetting(USE_FILTER_EXPRESSION_IN_SEARCH_WINDOW,
                "Use the Filter Expression in the Search Window",
                "Use the filter expression during searches with the search window",
                "true",
                "false",
                false);

            // The four text criteria default to empty and are described as exact matches that are
            // ignored when blank.
            setting_definitions.AddTextSetting(PURCHASE_SYSTEM,
                "Purchase System",
                "Search for an exact match of this Purchase System, or leave blank to ignore.",
                ConnectorTextBoxValidations.None,
                "");
            setting_definitions.AddTextSetting(ORDER_NUMBER,
                "Order Number",
                "Search for an exact match of this Order Number, or leave blank to ignore.",
                ConnectorTextBoxValidations.None,
                "");
            setting_definitions.AddTextSetting(ACCOUNT_NUMBER,
                "Account Number",
                "Search for an exact match of this Account Number, or leave blank to ignore.",
                ConnectorTextBoxValidations.None,
                "");
            setting_definitions.AddTextSetting(LEDGER_CODE,
                "Ledger Code",
                "Search for an exact match of this Ledger Code, or leave blank to ignore.",
                ConnectorTextBoxValidations.None,
                "");
        }

        /// <summary>
        /// Template naming the result field shown by default, here the order number in braces.
        /// </summary>
        public string DefaultDisplayValueFormat
        {
            get { return "{OrderNumber}"; }
        }

        /// <summary>
        /// Text settings pass through ReplacePlaceholders, while the checkbox is read through its
        /// Checked state and copied as a boolean.
        /// </summary>
        public PurchaseOrderDissectionSearchOptions GetSearchParamsFromSettings(IContext context, ISettings search_settings)
        {
            return new PurchaseOrderDissectionSearchOptions
            {
                AccountNumber = context.ReplacePlaceholders(search_settings[ACCOUNT_NUMBER].Value),
                LedgerCode = context.ReplacePlaceholders(search_settings[LEDGER_CODE].Value),
                OrderNumber = context.ReplacePlaceholders(search_settings[ORDER_NUMBER].Value),
                PurchaseSystem = context.ReplacePlaceholders(search_settings[PURCHASE_SYSTEM].Value),
                FilterExpression = context.ReplacePlaceholders(search_settings[FILTER_EXPRESSION].Value),
                UseFilterExpressionInSearchWindow = search_settings[USE_FILTER_EXPRESSION_IN_SEARCH_WINDOW].Checked
            };
        }

        public IApiCollection<IPurchaseOrderDissectionDetails> ExecuteSearchAsync(IContext context, IFinancialsClient client,
            PurchaseOrderDissectionSearchOptions search_params, int page_size, CancellationToken cancellation_token)
        {
            context.Logger.LogInformation("Searching Purchase Order Dissection list");
            // The mapper's second argument is the constant true here, independent of the
            // UseFilterExpressionInSearchWindow value held in the options.
            var search_elements = _searchMapper.Map(search_params, true);

            // Only the page size is set, so no endpoint suffix is applied to dissection searches.
            var request_params = new RequestOptions(page_size);

            return client.SearchPurchaseOrderDissectionListAsync(search_elements, request_params, cancellation_token);
        }

        public (ActionResult, IPurchaseOrderDissectionDetails) ShowSearchWindow(IContext context,
            IFinancialsClient client, LocalisationHelper localisation, ISetting form_position, IEnumerable<string> display_fields,
            PurchaseOrderDissectionSearchOptions search_params, List<IPurchaseOrderDissectionDetails> initial_search_results)
        {
            SearchView view = new SearchView();
            var presenter = new PurchaseOrderDissectionSearchPresenter(context.Logger,
                client, display_fields, search_params, initial_search_results);
            // The view is attached before the dialog is shown so the presenter can drive it while
            // the modal window is open.
            presenter.AttachView(view);

            context.Logger.LogInformation("Showing Purchase Order Dissection Search");
            var open_result = context.GetService<IWindowManager>().ShowDialog(view, form_position, context.OwnerWindowHandle,
                WindowStartupLocation.CenterOwner);

            // Only a result equal to true yields Success with the presenter's selection; every
            // other result returns Cancel and null.
            if (open_result == true)
            {
                return (ActionResult.Success, presenter.SelectedItem);
            }
            return (ActionResult.Cancel, null);
        }
    }
}
