/*
 * Describes one column for SortableDataGrid. Name is both the binding path and the sort property,
 * Caption is the header text, and SortOrder is the current direction, null when unsorted.
 */
using System.ComponentModel;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Integrations.UI.Wpf.Controls
{
    public class SortableDataGridColumnViewModel : ObservableObject
    {
        private ListSortDirection? _sortOrder;

        public SortableDataGridColumnViewModel(string name, string caption, ListSortDirection? sort_order = null)
        {
            Name = name;
            Caption = caption;
            SortOrder = sort_order;
        }

        public string Caption { get; init; }

        public string Name { get; init; }

        public ListSortDirection? SortOrder
        {
            get => _sortOrder;
            set => SetNullableProperty(ref _sortOrder, value);
        }
    }
}
