/*
 * Lets a connector action find work tasks in the financials system. Five settings are declared and
 * later read back into a WorkTaskSearchOptions, with text values resolved against the context.
 * Those options are then mapped into a search element for a paged client search. Alternatively, a
 * modal search window is shown, seeded with initial results, and the presenter's selected task is
 * returned on success. The class is sealed, and its only state is the mapper.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.Connectors.VelviNix.Financials.Common;
using PriraTor.Connectors.VelviNix.Financials.Localisation;
using PriraTor.Connectors.VelviNix.Financials.UI.Presenters;
using PriraTor.Connectors.VelviNix.Financials.UI.Views;
using VelviNix.FinancialsApis;
using VelviNix.FinancialsApis.Search;
using VelviNix.FinancialsApis.Search.SearchFields;

namespace PriraTor.Connectors.VelviNix.Financials.Client.Actions
{
    internal sealed class SearchWorkTasks : ISearchHandler<WorkTaskSearchOptions, IWorkTaskDetails>
    {
        #region Private Internal constants

        /// <summary>
        /// Keys shared by the definition and read-back methods. The two filter keys have the same
        /// strings as those in the supplier search handler.
        /// </summary>
        private const string FILTER_EXPRESSION = "FilterExpression";
        private const string USE_FILTER_EXPRESSION_IN_SEARCH_WINDOW = "UseFilterExpressionInSearchWindow";
        private const string WORK_SYSTEM = "WorkSystem";
        private const string TASK_STATUS = "TaskStatus";
        private const string TASK_NUMBER = "TaskNumber";

        #endregion

        #region Private readonly attributes

        /// <summary>
        /// A single mapper, reused for every search this instance runs.
        /// </summary>
        readonly WorkTaskSearchMapper _searchMapper = new WorkTaskSearchMapper();

        #endregion

        #region Public Methods

        /// <summary>
        /// The three exact-match fields get no explicit default. Their descriptions state that a
        /// blank value leaves that field out of the search.
        /// </summary>
        public void AddSettingsDefinitions(ISettings setting_definitions)
        {
            setting_definitions.AddTextSetting(FILTER_EXPRESSION, "Filter Expression", "The filter expression to use for the search");
            setting_definitions.AddCheckBoxSetting(USE_FILTER_EXPRESSION_IN_SEARCH_WINDOW, "Use the Filter Expression in the Search Window", "Use the filter expression during searches with the search window");
            setting_definitions.AddTextSetting(WORK_SYSTEM, "Work System", "Search for an exact match of this Work System, or leave blank to ignore.");
            setting_definitions.AddTextSetting(TASK_STATUS, "Task Status", "Search for an exact match of this Task Status, or leave blank to ignore.");
            setting_definitions.AddTextSetting(TASK_NUMBER, "Task Number", "Search for an exact match of this Task Number, or leave blank to ignore.");
        }

        public string DefaultDisplayValueFormat => "{TaskNumber}";

        /// <summary>
        /// Each text value goes through ReplacePlaceholders before it is stored in the options, so
        /// a setting holding a placeholder is resolved against the current context. The checkbox is
        /// read as a bool through Checked.
        /// </summary>
        public WorkTaskSearchOptions GetSearchParamsFromSettings(IContext context, ISettings search_settings)
        {
            return new WorkTaskSearchOptions
            {
                TaskNumber = context.ReplacePlaceholders(search_settings[TASK_NUMBER].Value),
                TaskStatus = context.ReplacePlaceholders(search_settings[TASK_STATUS].Value),
                WorkSystem = context.ReplacePlaceholders(search_settings[WORK_SYSTEM].Value),

                FilterExpression = context.ReplacePlaceholders(search_settings[FILTER_EXPRESSION].Value),
                UseFilterExpressionInSearchWindow = search_settings[USE_FILTER_EXPRESSION_IN_SEARCH_WINDOW].Checked
            };
        }

        /// <summary>
        /// Returns the client's collection without awaiting it. As in the supplier search, the
        /// mapper gets unbalanced: true, and page_size is passed as the request limit.
        /// </summary>
        public IApiCollection<IWorkTaskDetails> ExecuteSearchAsync(IContext context, IFinancialsClient client, WorkTaskSearchOptions search_params, int page_size, CancellationToken cancellation_token)
        {
            context.Logger.LogInformation("Searching Task list");
            var search_element = this._searchMapper.Map(search_params, unbalanced: true);
            var option = new RequestOptions(limit: page_size);
            return client.SearchTaskListAsync(search_element, option, cancellation_token);
        }

        /// <summary>
        /// As in SearchUsers, the localisation argument is not passed to the presenter. The
        /// presenter is attached to a fresh view before the dialog is shown.
        /// </summary>
        public (ActionResult, IWorkTaskDetails) ShowSearchWindow(IContext context, IFinancialsClient client, LocalisationHelper localisation, ISetting form_position, IEnumerable<string> display_fields, WorkTaskSearchOptions search_params, List<IWorkTaskDetails> initial_search_results)
        {
            SearchView view = new SearchView();
            WorkTaskSearchPresenter presenter = new WorkTaskSearchPresenter(context.Logger, client, display_fields, search_params, initial_search_results);
            presenter.AttachView(view);
            context.Logger.LogInformation("Showing Task Search");

            var window_manager = context.GetService<IWindowManager>();
            bool? dialogResult = window_manager.ShowDialog(view, form_position, context.OwnerWindowHandle);
            // A false or null result from ShowDialog returns Cancelled with a null task.
            if (dialogResult == true)
                return (ActionResult.Success, presenter.SelectedItem);
            return (ActionResult.Cancelled, null);
        }

        #endregion
    }
}
