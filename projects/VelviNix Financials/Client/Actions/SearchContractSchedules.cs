/*
 * Lets a connector search Contract Schedule records in the financials API, either as a direct
 * paged query or through a modal search window. AddSettingsDefinitions declares four settings
 * under the key constants. GetSearchParamsFromSettings reads them back by the same keys into a
 * ContractScheduleSearchOptions, resolving context placeholders along the way. That options object
 * then feeds either ExecuteSearchAsync, which maps it to an API filter with one shared mapper, or
 * ShowSearchWindow, which hands it to a presenter bound to a SearchView.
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
    internal class SearchContractSchedules : ISearchHandler<ContractScheduleSearchOptions, IContractScheduleDetails>
    {
        /// <summary>
        /// These setting keys are used by both AddSettingsDefinitions and
        /// GetSearchParamsFromSettings. If a key is changed in only one place, the indexer lookup
        /// in the other will not find the declared setting.
        /// </summary>
        private const string FILTER_EXPRESSION = "FilterExpression";
        private const string USE_FILTER_EXPRESSION_IN_SEARCH_WINDOW = "UseFilterExpressionInSearchWindow";
        private const string CONTRACT_SYSTEM = "ContractSystem";
        private const string CONTRACT_NUMBER = "ContractNumber";

        /// <summary>
        /// The mapper is created once per handler and reused by every ExecuteSearchAsync call on
        /// this instance.
        /// </summary>
        private readonly ContractScheduleSearchMapper _searchMapper = new ContractScheduleSearchMapper();

        public void AddSettingsDefinitions(ISettings setting_definitions)
        {
            setting_definitions.AddTextSetting(FILTER_EXPRESSION, "Filter Expression", "The filter expression to use for the search");
            setting_definitions.AddCheckBoxSetting(USE_FILTER_EXPRESSION_IN_SEARCH_WINDOW, "Use the Filter Expression in the Search Window", "Use the filter expression during searches with the search window");
            setting_definitions.AddTextSetting(CONTRACT_SYSTEM, "Contract System", "Search for an exact match of this Contract System, or leave blank to ignore.");
            setting_definitions.AddTextSetting(CONTRACT_NUMBER, "Contract Number", "Search for an exact match of this Contract Number, or leave blank to ignore.");
        }

        public string DefaultDisplayValueFormat => "{ContractSchedule}";

        public ContractScheduleSearchOptions GetSearchParamsFromSettings(IContext context, ISettings search_settings)
        {
            // Text values pass through ReplacePlaceholders before use, while the checkbox is read
            // as its Checked flag with no substitution.
            return new ContractScheduleSearchOptions
            {
                ContractNumber = context.ReplacePlaceholders(search_settings[CONTRACT_NUMBER].Value),
                ContractSystem = context.ReplacePlaceholders(search_settings[CONTRACT_SYSTEM].Value),
                FilterExpression = context.ReplacePlaceholders(search_settings[FILTER_EXPRESSION].Value),
                UseFilterExpressionInSearchWindow = search_settings[USE_FILTER_EXPRESSION_IN_SEARCH_WINDOW].Checked
            };
        }

        public IApiCollection<IContractScheduleDetails> ExecuteSearchAsync(IContext context, IFinancialsClient client, ContractScheduleSearchOptions search_params, int page_size, System.Threading.CancellationToken cancellation_token)
        {
            context.Logger.LogInformation("Searching Contract Schedule list");
            var filter = _searchMapper.Map(search_params, true);
            // page_size reaches the client only inside RequestOptions, and no endpoint suffix or
            // other request option is set here.
            var request_options = new RequestOptions(page_size);
            return client.SearchContractScheduleListAsync(filter, request_options, cancellation_token);
        }

        public (ActionResult, IContractScheduleDetails) ShowSearchWindow(IContext context, IFinancialsClient client, LocalisationHelper localisation, ISetting form_position, System.Collections.Generic.IEnumerable<string> display_fields, ContractScheduleSearchOptions search_params, System.Collections.Generic.List<IContractScheduleDetails> initial_search_results)
        {
            var view = new SearchView();
            var presenter = new ContractScheduleSearchPresenter(context.Logger, client, display_fields, search_params, initial_search_results);
            // The presenter is attached before the dialog opens, and its SelectedItem is read only
            // after ShowDialog returns.
            presenter.AttachView(view);
            context.Logger.LogInformation("Showing Contract Schedule Search");
            var show_result = context.GetService<IWindowManager>().ShowDialog(view, form_position, new System.IntPtr?(context.OwnerWindowHandle), WindowStartupLocation.CenterOwner);

            // Only a dialog result equal to true gives Success with the presenter's selection. Any
            // other result gives Cancel and a null schedule.
            return show_result == true ? (ActionResult.Success, presenter.SelectedItem) : (ActionResult.Cancel, (IContractScheduleDetails)null);
        }
    }
}
