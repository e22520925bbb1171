/*
 * Adapts a single-item search handler to a dialog interface that returns a list. The context,
 * localisation, display fields and form position are fixed for the adapter's lifetime and passed
 * to the wrapped handler on each ShowSearchWindow call.
 */
using System.Collections.Generic;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.VelviNix.Financials.Localisation;
using VelviNix.FinancialsApis;

namespace PriraTor.Connectors.VelviNix.Financials.Client.Actions
{
    internal class SearchDialogHandler<TOptions, TModel> : ISearchDialogHandler<TOptions, TModel> where TOptions : class
    {
        private readonly IContext _context;
        private readonly ISearchHandler<TOptions, TModel> _searchHandler;
        private readonly LocalisationHelper _localisation;
        private readonly IReadOnlyList<string> _displayFields;
        private readonly ISetting _formPosition;
        
        public SearchDialogHandler(IContext context, ISearchHandler<TOptions, TModel> search_handler, LocalisationHelper localisation, IReadOnlyList<string> display_fields, ISetting form_position)
        {
            _context = context;
            _searchHandler = search_handler;
            _localisation = localisation;
            _displayFields = display_fields;
            _formPosition = form_position;
        }
        /// <summary>
        /// On Success the chosen item is wrapped in a one-element array, so one selection comes
        /// back as a list with a count of 1. Any other result returns null rather than an empty
        /// list.
        /// </summary>
        public (ActionResult, IReadOnlyList<TModel>) ShowSearchWindow(IFinancialsClient client, TOptions search_params, List<TModel> initial_search_results)
        {
            var (action_result, selected_item) = _searchHandler.ShowSearchWindow(_context, client, _localisation, _formPosition, _displayFields, search_params, initial_search_results);

            return (action_result,
                action_result == ActionResult.Success
                    ? new[] { selected_item }
                    : null);
        }
    }
}
