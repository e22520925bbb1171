using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.VelviNix.Financials.UI.Views;

namespace PriraTor.Connectors.VelviNix.Financials.UI
{
    /// <summary>
    /// Shows a search's records in the search view, one column a display field (all the record's fields when none
    /// are given), and keeps the record the user chooses.
    /// </summary>
    internal abstract class SearchPresenter<TOptions, TModel>
    {
        private readonly ILogger _logger;
        private readonly List<string> _displayFields;
        private readonly List<TModel> _items;

        protected SearchPresenter(ILogger logger, IEnumerable<string> display_fields, List<TModel> initial_search_results)
        {
            _logger = logger;
            _displayFields = display_fields?.ToList() ?? new List<string>();
            if (_displayFields.Count == 0)
                _displayFields.AddRange(typeof(TModel).GetProperties().Select(x => x.Name));
            _items = initial_search_results ?? new List<TModel>();
        }

        public TModel SelectedItem { get; private set; }

        public void AttachView(SearchView view)
        {
            view.ShowResults(_displayFields, _items.Cast<object>(), item =>
            {
                SelectedItem = (TModel)item;
                _logger.LogDebug("Search record chosen");
            });
        }
    }
}
