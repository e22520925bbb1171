/*
 * Holds the bindable state of a bulk import editor: title, busy flag, query text, rows of search
 * variables and update fields, choice lists for their data types, paging numbers and the current
 * page of records. It has no logic of its own, and each field-backed setter goes through the base
 * SetProperty or SetValueProperty helper. The commands are plain slots, so the code that assigns
 * them decides what Ok, Search and the page moves do, and it must keep page number, total pages
 * and items in step.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using PriraTor.Connectors.QuabeVex.ContentManager.Import;
using PriraTor.UI.Wpf.Framework;
using IXVEVO.GARROLOR.ServiceModel;

namespace PriraTor.Connectors.QuabeVex.ContentManager.UI.Wpf.ViewModels
{
    class BulkImportEditorViewModel : ObservableObject
    {
        string _title;
        bool _isBusy;
        string _query;
        ObservableCollection<SearchVariableViewModel> _searchVariables;
        ObservableCollection<UpdateFieldViewModel> _updateFields;
        int _pageSize;
        int _currentSearchPage;
        int _currentSearchTotalPages;
        ObservableCollection<Record> _currentSearcPageItems;
        RecordsResponse _currentSearchPageResponse;
        BulkImportQuery _currentSearchQuery;
        int _currentSearchPageSize;

        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        public bool IsBusy
        {
            get => _isBusy;
            set => SetValueProperty(ref _isBusy, value);
        }

        public string Query
        {
            get => _query;
            set => SetProperty(ref _query, value);
        }

        /// <summary>
        /// Plain auto-property, unlike the field-backed ones, so assigning it bypasses the base
        /// helpers, as assigning FieldDataTypes does.
        /// </summary>
        public List<ComboBoxItem<VariableDataTypes>> VariableDataTypes { get; set; }

        public ObservableCollection<SearchVariableViewModel> SearchVariables
        {
            get => _searchVariables;
            set => SetProperty(ref _searchVariables, value);
        }

        public List<ComboBoxItem<FieldDataTypes>> FieldDataTypes { get; set; }

        public ObservableCollection<UpdateFieldViewModel> UpdateFields
        {
            get => _updateFields;
            set => SetProperty(ref _updateFields, value);
        }

        /// <summary>
        /// PageSize and CurrentSearchPageSize are separate fields, and nothing in this class copies
        /// one into the other.
        /// </summary>
        public int PageSize
        {
            get => _pageSize;
            set => SetValueProperty(ref _pageSize, value);
        }

        /// <summary>
        /// CurrentSearchPage and CurrentSearchTotalPages are stored as given, with no range check
        /// that keeps the page within the total.
        /// </summary>
        public int CurrentSearchPage
        {
            get => _currentSearchPage;
            set => SetValueProperty(ref _currentSearchPage, value);
        }

        public int CurrentSearchTotalPages
        {
            get => _currentSearchTotalPages;
            set => SetValueProperty(ref _currentSearchTotalPages, value);
        }

        /// <summary>
        /// Backed by _currentSearcPageItems. Replacing the collection goes through SetProperty,
        /// while adding or removing items raises the collection's own change events.
        /// </summary>
        public ObservableCollection<Record> CurrentSearchPageItems
        {
            get => _currentSearcPageItems;
            set => SetProperty(ref _currentSearcPageItems, value);
        }

        public RecordsResponse CurrentSearchPageResponse
        {
            get => _currentSearchPageResponse;
            set => SetProperty(ref _currentSearchPageResponse, value);
        }

        /// <summary>
        /// Stored apart from the Query text, so editing Query does not change this value.
        /// </summary>
        public BulkImportQuery CurrentSearchQuery
        {
            get => _currentSearchQuery;
            set => SetProperty(ref _currentSearchQuery, value);
        }

        public int CurrentSearchPageSize
        {
            get => _currentSearchPageSize;
            set => SetValueProperty(ref _currentSearchPageSize, value);
        }

        /// <summary>
        /// The commands have no body here, and whatever assigns them decides what each one does.
        /// </summary>
        public IDelegateCommand Ok { get; set; }

        public IDelegateCommand Cancel { get; set; }

        public IDelegateCommand SelectTemplate { get; set; }

        public IDelegateCommand Search { get; set; }

        public IDelegateCommand FirstPage { get; set; }

        public IDelegateCommand PreviousPage { get; set; }

        public IDelegateCommand NextPage { get; set; }

        public IDelegateCommand LastPage { get; set; }
    }

    /// <summary>
    /// Immutable pair of a display name and a value for combo box lists, with both set once by the
    /// constructor.
    /// </summary>
    public class ComboBoxItem <TValue>
    {
        public ComboBoxItem(string name, TValue value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }
        public TValue Value { get; }
    }
}
