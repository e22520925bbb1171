/*
 * Lets a connector search contract records in the financials API, either as a direct paged query
 * or through a modal search window. Five settings are declared under the key constants and read
 * back by the same keys into a ContractSearchOptions, with placeholders resolved in every text
 * value. That options object drives both paths. ExecuteSearchAsync turns it into an API filter
 * through a single reused mapper. ShowSearchWindow gives it, with any initial results, to a
 * presenter bound to a new SearchView.
 */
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
    internal class SearchContracts : ISearchHandler<ContractSearchOptions, IContractDetails>
    {
        /// <summary>
        /// These keys are used both to declare the settings and to look them up again. StatusCode
        /// is the only one that the contract schedule handler does not also define.
        /// </summary>
        private const string FILTER_EXPRESSION = "FilterExpression";
        private const string USE_FILTER_EXPRESSION_IN_SEARCH_WINDOW = "UseFilterExpressionInSearchWindow";
        private const string CONTRACT_SYSTEM = "ContractSystem";
        private const string CONTRACT_NUMBER = "ContractNumber";
        private const string STATUS_CODE = "StatusCode";

        /// <summary>
        /// There is one mapper per handler instance, shared by all of that instance's
        /// ExecuteSearchAsync calls.
        /// </summary>
        private readonly ContractSearchMapper _searchMapper = new ContractSearchMapper();

        public void AddSettingsDefinitions(ISettings setting_definitions)
        {
            setting_definitions.AddTextSetting(FILTER_EXPRESSION, "Filter Expression", "The filter expression to use for the search");
            setting_definitions.AddCheckBoxSetting(USE_FILTER_EXPRESSION_IN_SEARCH_WINDOW, "Use the Filter Expression in the Search Window", "Use the filter expression during searches with the search window");
            setting_definitions.AddTextSetting(CONTRACT_SYSTEM, "Contract System", "Search for an exact match of this Contract System, or leave blank to ignore.");
            setting_definitions.AddTextSetting(CONTRACT_NUMBER, "Contract Number", "Search for an exact match of this Contract Number, or leave blank to ignore.");
            setting_definitions.AddTextSetting(STATUS_CODE, "Status Code", "Search for an exact match of this Status Code, or leave blank to ignore.");
        }

        public string DefaultDisplayValueFormat => "{ContractNumber}";

        public ContractSearchOptions GetSearchParamsFromSettings(IContext context, ISettings search_settings)
        {
            // Each text setting, including StatusCode, goes through ReplacePlaceholders. The
            // filter-expression checkbox is copied as its Checked state.
            return new ContractSearchOptions
            {
                ContractNumber = context.ReplacePlaceholders(search_settings[CONTRACT_NUMBER].Value),
                ContractSystem = context.ReplacePlaceholders(search_settings[CONTRACT_SYSTEM].Value),
                FilterExpression = context.ReplacePlaceholders(search_settings[FILTER_EXPRESSION].Value),
                StatusCode = context.ReplacePlaceholders(search_settings[STATUS_CODE].Value),
                UseFilterExpressionInSearchWindow = search_settings[USE_FILTER_EXPRESSION_IN_SEARCH_WINDOW].Checked
            };
        }

        public IApiCollection<IContractDetails> ExecuteSearchAsync(IContext context, IFinancialsClient client, ContractSearchOptions search_params, int page_size, System.Threading.CancellationToken cancellation_token)
        {
            context.Logger.LogInformation("Searching Contract list");
            // The options are mapped with the same second argument, true, that the contract
            // schedule handler passes.
            var filter = _searchMapper.Map(search_params, true);
            var request_options = new RequestOptions(page_size);
            return client.SearchContractListAsync(filter, request_options, cancellation_token);
        }

        public (ActionResult, IContractDetails) ShowSearchWindow(IContext context, IFinancialsClient client, LocalisationHelper localisation, ISetting form_position, System.Collections.Generic.IEnumerable<string> display_fields, ContractSearchOptions search_params, System.Collections.Generic.List<IContractDetails> initial_search_results)
        {
            var view = new SearchView();
            // initial_search_results reach the presenter unchanged. The view is attached before
            // ShowDialog, so it is already bound when the dialog opens.
            var presenter = new ContractSearchPresenter(context.Logger, client, display_fields, search_params, initial_search_results);
            presenter.AttachView(view);
            context.Logger.LogInformation("Showing Contract Search");
            var show_result = context.GetService<IWindowManager>().ShowDialog(view, form_position, new System.IntPtr?(context.OwnerWindowHandle), WindowStartupLocation.CenterOwner);

            // A dialog result of exactly true returns Success and the presenter's SelectedItem,
            // which is read after the dialog has closed. Otherwise the method returns Cancel with
            // a null contract.
            return show_result == true ? (ActionResult.Success, presenter.SelectedItem) : (ActionResult.Cancel, (IContractDetails)null);
        }
    }
}
