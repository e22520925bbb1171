/*
 * Drives a search dialog for one entity type. On initialisation it validates the search service's
 * fields, builds the view model with commands whose enabled predicates read IsBusy and the current
 * selections, and picks a default field, operator and sort column. Searching and cache refresh
 * share one pattern: set IsBusy, replace the shared cancellation source, await the service, report
 * failures in a message box, then clear IsBusy. CancelSearch cancels the current source and closes
 * the dialog with a false result, the accept command closes it with true, and callers then read
 * SearchResult.
 */
using System.ComponentModel;
using Microsoft.Extensions.Logging;
using PriraTor.Integrations.UI.Wpf.Controls;
using PriraTor.UI.Wpf;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Integrations.UI.Wpf.SearchWindow;

/// <summary>
/// Presenter for the search window, handling search operations and result selection.
/// </summary>
/// <typeparam name="TEntity">The type of entity being searched, must be a reference type.</typeparam>
public class SearchPresenter<TEntity>
    : PresenterWindow<SearchViewModel<TEntity>, SearchView>
    where TEntity : class
{
    private readonly ISearchService<TEntity> _searchService;
    private readonly SearchWindowOptions _options;
    private readonly ILogger _logger;
    private readonly IReadOnlyList<TEntity>? _initialSearchResults;
    /// <summary>
    /// Shared by ExecuteSearch and RefreshCache; each run disposes the previous source and creates
    /// a new one, so CancelSearch only reaches the most recently started operation.
    /// </summary>
    private CancellationTokenSource? _cancellationTokenSource;

    /// <summary>
    /// Initializes a new instance of the <see cref="SearchPresenter{TEntity}"/> class.
    /// </summary>
    /// <param name="search_service">The search service providing the search implementation.</param>
    /// <param name="options">Configuration options for the search window.</param>
    /// <param name="logger">The logger instance for logging.</param>
    /// <param name="window_positioner">The window positioner for managing window placement.</param>
    /// <param name="initial_search_results">Optional initial search results to populate the window with.</param>
    public SearchPresenter(
        ISearchService<TEntity> search_service,
        SearchWindowOptions options,
        ILogger logger,
        IWindowPositioner window_positioner,
        IReadOnlyList<TEntity>? initial_search_results = null)
        : base(window_positioner)
    {
        _searchService = search_service;
        _options = options;
        _logger = logger;
        _initialSearchResults = initial_search_results;
    }

    /// <inheritdoc />
    protected override void OnInitialise()
    {
        // Both checks run before the view model is built because the default selection below
        // indexes [0] into the field list and into the chosen field's operators, which would throw
        // on an empty list.
        if (_searchService.SearchableFields.Count == 0)
        {
            throw new ArgumentException("No searchable fields have been provided by the search service", nameof(_searchService.SearchableFields));
        }

        if (_searchService.SearchableFields.Any(f => f.CompatibleOperators.Count == 0))
        {
            throw new ArgumentException("One or more searchable fields have no compatible operators defined", nameof(_searchService.SearchableFields));
        }

        // The property names passed to each Register call are the same properties that command's
        // predicate reads.
        ViewModel = new SearchViewModel<TEntity>()
        {
            WindowTitle = _options.WindowTitle,
            HasBackingCache = _searchService is ICachingSearchService<TEntity>,
            HasFilterApplied = _searchService.HasFilterApplied,
            SearchableFields = _searchService.SearchableFields,
            SortableColumns = new(_options.DisplayColumns.Select(c => new SortableDataGridColumnViewModel(c.Name, c.DisplayName, null))),
            ExecuteSearch = Register(new AsyncDelegateCommand(ExecuteSearch, () => !ViewModel.IsBusy && ViewModel.SelectedSearchField != null && ViewModel.SelectedOperator != null), nameof(SearchViewModel<TEntity>.IsBusy), nameof(SearchViewModel<TEntity>.SelectedSearchField), nameof(SearchViewModel<TEntity>.SelectedOperator)),
            AcceptSelected = Register(new DelegateCommand(() => View.DialogResult = true, () => !ViewModel.IsBusy && ViewModel.SelectedResult != null), nameof(ViewModel.IsBusy), nameof(ViewModel.SelectedResult)),
            CancelSearch = Register(new DelegateCommand(CancelSearch)),
            RefreshCache = Register(new AsyncDelegateCommand(RefreshCache, () => !ViewModel.IsBusy && ViewModel.HasBackingCache), nameof(ViewModel.IsBusy), nameof(ViewModel.HasBackingCache))
        };

        // Falls back to the first field when no Id matches DefaultSearchFieldId; with fields "a"
        // and "b" and a default of "x", "a" is selected. The operator is then picked from that
        // selected field's own list the same way, so it always belongs to the selected field.
        ViewModel.SelectedSearchField = ViewModel.SearchableFields.FirstOrDefault(f => f.Id == _options.DefaultSearchFieldId) ?? ViewModel.SearchableFields[0];
        ViewModel.SelectedOperator = ViewModel.SelectedSearchField.CompatibleOperators.FirstOrDefault(o => o.Id == _options.DefaultSearchOperatorId) ?? ViewModel.SelectedSearchField.CompatibleOperators[0];
        // Null when DisplayColumns is empty.
        ViewModel.SortedColumn = ViewModel.SortableColumns.FirstOrDefault();

        // Initial results are shown without running a search; the list is copied into a new
        // collection for the view model.
        if (_initialSearchResults != null)
        {
            _logger.LogDebug("Applying initial search results. Count={Count}", _initialSearchResults.Count);
            ViewModel.SearchResults = new(_initialSearchResults);
        }
    }

    /// <inheritdoc />
    protected override void OnAttachViewEvents()
    {
    }

    /// <inheritdoc />
    protected override void OnAttachViewModelEvents()
    {
    }

    private async Task ExecuteSearch()
    {
        try
        {
            ViewModel.IsBusy = true;
            // Clearing first means a failed or cancelled search leaves the grid empty instead of
            // showing the previous rows.
            ViewModel.SearchResults = null;

            _cancellationTokenSource?.Dispose();
            _cancellationTokenSource = new();

            var condition = new FieldSearchCondition()
            {
                Field = ViewModel.SelectedSearchField!,
                Operator = ViewModel.SelectedOperator!,
                Value = ViewModel.ConditionValue
            };

            // A single condition is sent; Value is passed exactly as entered.
            var results = await _searchService.Search(new[] { condition }, _cancellationTokenSource.Token);

            ViewModel.SearchResults = new(results);
        }
        catch (OperationCanceledException)
        {
            // Cancellation is only logged, with no message box; CancelSearch has already set the
            // dialog result.
            _logger.LogWarning("Search operation was cancelled");
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, ex.ToString());
            System.Windows.MessageBox.Show($"Search Failed - {ex.Message}", "Search Failed", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
        }
        finally
        {
            // Runs on every path, so the commands gated on IsBusy become available again.
            ViewModel.IsBusy = false;
        }
    }


    /// <summary>
    /// Cancels any ongoing search operation and closes the window without a selection.
    /// </summary>
    public void CancelSearch()
    {
        // Cancels whichever source is current, which may belong to a refresh rather than a search;
        // does nothing if no operation has started yet.
        _cancellationTokenSource?.Cancel();
        View.DialogResult = false;
    }

    /// <summary>
    /// Refreshes the backing cache for the search service if caching is supported.
    /// </summary>
    public async Task RefreshCache()
    {
        try
        {
            ViewModel.IsBusy = true;

            _cancellationTokenSource?.Dispose();
            _cancellationTokenSource = new();

            // The RefreshCache command is enabled only when HasBackingCache is true, which is set
            // when the service implements ICachingSearchService, so on that path the cast yields a
            // non-null service.
            await (_searchService as ICachingSearchService<TEntity>)!.RefreshCache(_cancellationTokenSource.Token);
        }
        catch (Exception ex)
        {
            // Cancellation is not caught separately here, so a cancelled refresh is reported
            // through this message box.
            _logger.LogWarning(ex, ex.ToString());
            System.Windows.MessageBox.Show($"Refreshing Cache Failed - {ex.Message}", "Cache Refresh Failed", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
        }
        finally
        {
            ViewModel.IsBusy = false;
        }
    }

    /// <summary>
    /// Gets the selected search result from the view model.
    /// </summary>
    public TEntity? SearchResult => ViewModel.SelectedResult;
}
