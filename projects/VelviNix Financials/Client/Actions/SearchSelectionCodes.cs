/*
 * Handles selection-code lookups through the ISearchHandler hooks. AddSettingsDefinitions declares
 * a free filter expression, a checkbox and several field filters. GetSearchParamsFromSettings
 * gathers them into a SelectionCodeSearchOptions. ExecuteSearchAsync always maps with the filter
 * expression turned on and calls SearchSelectionCodesAsync. ShowSearchWindow hands the same
 * options to SelectionCodeSearchPresenter inside a modal window, so the checkbox value reaches the
 * window only through those options. The only member state is one mapper, which is shared by every
 * search.
 */
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.VelviNix.Financials.Api;
using PriraTor.Connectors.VelviNix.Financials.Common;
using PriraTor.Connectors.VelviNix.Financials.Localisation;
using PriraTor.Connectors.VelviNix.Financials.UI;
using PriraTor.Connectors.VelviNix.Financials.UI.Presenters;
using PriraTor.Connectors.VelviNix.Financials.UI.Views;
using Microsoft.Extensions.Logging;
using System.Collections.Generic;
using System.Threading;
using VelviNix.FinancialsApis;

namespace PriraTor.Connectors.VelviNix.Financials.Client.Actions
{
    internal class SearchSelectionCodes : ISearchHandler<SelectionCodeSearchOptions, ISelectionCodeDetail>
    {
        private const string FILTER_EXPRESSION = "FilterExpression";
        private const string USE_FILTER_EXPRESSION_IN_SEARCH_WINDOW = "UseFilterExpressionInSearchWindow";
        private const string DESCRIPTION = "Description";
        private const string SELECTION_CODE = "SelectionCode";
        private const string SELECTION_TYPE = "SelectionType";
        private const string SHORT_DESCRIPTION = "ShortDescription";
        private const string STATUS_CODE = "StatusCode";

        /// <summary>
        /// Created once per handler and reused by every ExecuteSearchAsync call, unlike the
        /// purchase-order handlers, which build a new mapper per search.
        /// </summary>
        private readonly SelectionCodeSearchMapper _selectionCodeSearchMapper = new SelectionCodeSearchMapper();

        public void AddSettingsDefinitions(ISettings setting_definitions)
        {
            setting_definitions.AddTextSetting(
                FILTER_EXPRESSION,
                "Filter Expression",
                "The filter expression to use for the search");

            // A checkbox stored as the text "true" or "false", starting unchecked.
            // GetSearchParamsFromSettings reads it through Checked, not Value, and it is not run
            // through ReplacePlaceholders.
            setting_definitions.AddCheckBoxSetting(
                USE_FILTER_EXPRESSION_IN_SEARCH_WINDOW,
                "Use the Filter Expression in the Search Window",
                "Use the filter expression during searches with the search window",
                checked_value: "true",
                unchecked_value: "false",
                default_value: false);

            // DESCRIPTION serves as both the key and the label, so changing the constant also
            // changes the text the user sees.
            setting_definitions.AddTextSetting(
                DESCRIPTION,
                DESCRIPTION,
                "The Description to search.");

            setting_definitions.AddTextSetting(
                SELECTION_CODE,
                "Selection Code",
                "The Selection Code to search.");

            setting_definitions.AddTextSetting(
                SELECTION_TYPE,
                "Selection Type",
                "The Selection Type to search.");

            setting_definitions.AddTextSetting(
                SHORT_DESCRIPTION,
                "Short Description",
                "The Short Description to search.");

            setting_definitions.AddTextSetting(
                STATUS_CODE,
                "Status Code",
                "The Status Code to search.");
        }

        public string DefaultDisplayValueFormat => "{Description}";

        public SelectionCodeSearchOptions GetSearchParamsFromSettings(
            IContext context,
            ISettings search_settings)
        {
            // The filter expression and all text filters pass through context.ReplacePlaceholders.
            // Only the checkbox flag is taken as stored.
            return new SelectionCodeSearchOptions
            {
                FilterExpression = context.ReplacePlaceholders(search_settings[FILTER_EXPRESSION].Value),
                UseFilterExpressionInSearchWindow = search_settings[USE_FILTER_EXPRESSION_IN_SEARCH_WINDOW].Checked,
                Description = context.ReplacePlaceholders(search_settings[DESCRIPTION].Value),
                SelectionType = context.ReplacePlaceholders(search_settings[SELECTION_TYPE].Value),
                ShortDescription = context.ReplacePlaceholders(search_settings[SHORT_DESCRIPTION].Value),
                StatusCode = context.ReplacePlaceholders(search_settings[STATUS_CODE].Value),
                SelectionCode = context.ReplacePlaceholders(search_settings[SELECTION_CODE].Value),
            };
        }

        public IApiCollection<ISelectionCodeDetail> ExecuteSearchAsync(
            IContext context,
            IFinancialsClient client,
            SelectionCodeSearchOptions search_params,
            int page_size,
            CancellationToken cancellation_token)
        {
            context.Logger.LogInformation("Searching Selection Codes");

            // use_filter_expression is always true here, whatever
            // UseFilterExpressionInSearchWindow holds. That flag only travels onward in
            // search_params to the presenter that ShowSearchWindow builds.
            var request = _selectionCodeSearchMapper.Map(search_params, use_filter_expression: true);
            // This handler has no endpoint-suffix setting, so the request options carry only the
            // page size.
            var options = new RequestOptions(page_size);

            return client.SearchSelectionCodesAsync(request, options, cancellation_token);
        }

        public (ActionResult, ISelectionCodeDetail) ShowSearchWindow(
            IContext context,
            IFinancialsClient client,
            LocalisationHelper localisation,
            ISetting form_position,
            IEnumerable<string> display_fields,
            SelectionCodeSearchOptions search_params,
            List<ISelectionCodeDetail> initial_search_results)
        {
            var searchview = new SearchView();
            var presenter = new SelectionCodeSearchPresenter(
                context.Logger,
                client,
                display_fields,
                search_params,
                initial_search_results);

            // The view is attached before ShowDialog, so the presenter is wired up for the whole
            // life of the window.
            presenter.AttachView(searchview);
            context.Logger.LogInformation("Showing Selection Codes Search");

            var dialog_result = context.GetService<PriraTor.Connectors.Sdk.UI.IWindowManager>().ShowDialog(
                searchview,
                form_position,
                context.OwnerWindowHandle);

            // Only an explicit true from the dialog returns a selection; cancelling or closing
            // gives Cancelled with a null item.
            if (dialog_result == true)
            {
                return (ActionResult.Success, presenter.SelectedItem!);
            }

            return (ActionResult.Cancelled, null!);
        }
    }
}
