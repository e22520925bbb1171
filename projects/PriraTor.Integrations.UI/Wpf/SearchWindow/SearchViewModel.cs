/*
 * Holds the bindable state of a search window over entities of TEntity. This covers the title, the
 * busy and filter flags, the searchable fields with the chosen field, operator and condition
 * value, and the result list with its selection. It also holds the column and sort models in the
 * types that SortableDataGrid's SortableColumns and SortedColumn properties take. Properties raise
 * change notification through ObservableObject setters, while the four command properties are
 * plain settable properties.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows.Controls;

using PriraTor.Integrations.UI.Wpf.Controls;

using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Integrations.UI.Wpf.SearchWindow
{
    public class SearchViewModel<TEntity> : ObservableObject where TEntity : class
    {
        private string _windowTitle;
        public bool _isBusy;
        private SortableDataGridColumnViewModel _sortedColumn;
        private ObservableCollection<SortableDataGridColumnViewModel> _sortableColumns;
        public bool _hasFilterApplied;        
        private IReadOnlyList<SearchableField> _searchableFields;
        private SearchableField _selectedSearchField;
        private SearchOperator _selectedOperator;
        private string _conditionValue;
        private ObservableCollection<TEntity> _searchResults;
        private TEntity _selectedResult;
        private bool _hasBackingCache;

        public string WindowTitle
        {
            get => _windowTitle;
            set => SetProperty(ref _windowTitle, value);
        }
        
        public bool IsBusy
        {
            get => _isBusy;
            set => SetValueProperty(ref _isBusy, value);
        }

        public SortableDataGridColumnViewModel SortedColumn
        {
            get => _sortedColumn;
            set => SetProperty(ref _sortedColumn, value);
        }

        public ObservableCollection<SortableDataGridColumnViewModel> SortableColumns
        {
            get => _sortableColumns;
            set => SetProperty(ref _sortableColumns, value);
        }

        public bool HasFilterApplied
        {
            get => _hasFilterApplied;
            set => SetValueProperty(ref _hasFilterApplied, value);
        }                

        public IReadOnlyList<SearchableField> SearchableFields
        {
            get => _searchableFields;
            set => SetProperty(ref _searchableFields, value);
        }

        public SearchableField SelectedSearchField
        {
            get => _selectedSearchField;
            set => SetProperty(ref _selectedSearchField, value);
        }

        public SearchOperator SelectedOperator
        {
            get => _selectedOperator;
            set => SetProperty(ref _selectedOperator, value);
        }

        public string ConditionValue
        {
            get => _conditionValue;
            set => SetProperty(ref _conditionValue, value);
        }

        /// <summary>
        /// The setter moves the CollectionChanged subscription from the old collection to the new
        /// one, so only the current list is watched. Unsubscribing must happen before SetProperty,
        /// because that call overwrites the field.
        /// </summary>
        public ObservableCollection<TEntity> SearchResults
        {
            get => _searchResults;
            set
            {
                if (_searchResults != null)
                {
                    _searchResults.CollectionChanged -= SearchResultsCollectionChanged;
                }

                SetProperty(ref _searchResults, value);

                if (_searchResults != null)
                {
                    _searchResults.CollectionChanged += SearchResultsCollectionChanged;
                }
            }
        }

        public TEntity SelectedResult
        {
            get => _selectedResult;
            set => SetProperty(ref _selectedResult, value);
        }

        public bool HasBackingCache
        {
            get => _hasBackingCache;
            set => SetValueProperty(ref _hasBackingCache, value);
        }
        
        /// <summary>
        /// Any add, remove or reset in the results raises PropertyChanged for SearchResults itself.
        /// Bindings on the whole collection are therefore re-evaluated even though the reference
        /// has not changed.
        /// </summary>
        private void SearchResultsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NotifyPropertyChanged(nameof(SearchResults));
        }

        /// <summary>
        /// Assigning a command raises no change notification, so a view that bound before the
        /// assignment will not see the new command.
        /// </summary>
        public IDelegateCommand ExecuteSearch { get; set; }

        public IDelegateCommand CancelSearch { get; set; }

        public IDelegateCommand AcceptSelected { get; set; }

        public IDelegateCommand RefreshCache { get; set; }
    }
}
