/*
 * Lets a connector action look up users in the financials system, with no configurable criteria.
 * It defines no settings and always builds a default UserSearchOptions. It maps those options to
 * run a paged search through the client, or instead shows a modal search window whose presenter
 * supplies the selected user.
 */
using System.Collections.Generic;
using System.Threading;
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
    internal class SearchUsers : ISearchHandler<UserSearchOptions, IUserDetails>
    {
        #region Private readonly attributes

        private readonly UserSearchMapper _userSearchMapper = new UserSearchMapper();

        #endregion

        #region Public Properties

        public string DefaultDisplayValueFormat => "{UserId}";

        #endregion

        #region Public Methods

        /// <summary>
        /// Registers nothing, so GetSearchParamsFromSettings has no user search settings to read.
        /// </summary>
        public void AddSettingsDefinitions(ISettings setting_definitions)
        {
        }

        /// <summary>
        /// Ignores both context and search_settings; each call returns a new default
        /// UserSearchOptions.
        /// </summary>
        public UserSearchOptions GetSearchParamsFromSettings(IContext context, ISettings search_settings)
        {
            return new UserSearchOptions();
        }

        /// <summary>
        /// Unlike the supplier and task handlers, Map takes no unbalanced argument here. page_size
        /// is passed as the request limit, and the client's collection is returned without being
        /// awaited.
        /// </summary>
        public IApiCollection<IUserDetails> ExecuteSearchAsync(IContext context, IFinancialsClient client, UserSearchOptions search_params, int page_size, CancellationToken cancellation_token)
        {
            context.Logger.LogInformation("Searching Users");
            var search_element = this._userSearchMapper.Map(search_params);
            var option = new RequestOptions(limit: page_size);
            return client.SearchUserListAsync(search_element, option, cancellation_token);
        }

        /// <summary>
        /// The presenter is built without the localisation helper, which this method receives but
        /// does not pass on.
        /// </summary>
        public (ActionResult, IUserDetails) ShowSearchWindow(IContext context, IFinancialsClient client, LocalisationHelper localisation, ISetting form_position, IEnumerable<string> display_fields, UserSearchOptions search_params, List<IUserDetails> initial_search_results)
        {
            SearchView view = new SearchView();
            UserSearchPresenter presenter = new UserSearchPresenter(context.Logger, client, display_fields, search_params, initial_search_results);
            presenter.AttachView(view);
            context.Logger.LogInformation("Showing User Search");

            var window_manager = context.GetService<IWindowManager>();
            bool? dialogResult = window_manager.ShowDialog(view, form_position, context.OwnerWindowHandle);
            // Only a true dialog result returns the presenter's selection. Both false and null
            // yield Cancelled with a null user.
            if (dialogResult == true)
                return (ActionResult.Success, presenter.SelectedItem);
            return (ActionResult.Cancelled, null);
        }

        #endregion
    }
}
