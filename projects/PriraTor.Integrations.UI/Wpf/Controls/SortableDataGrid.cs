/*
 * Extends the WPF DataGrid so that its columns, its single active sort and its column widths are
 * driven by bindable view-model collections. Changes to SortableColumns rebuild or patch the
 * grid's Columns. After such a change, a new SortedColumn or a new ItemsSource, the sort is
 * rewritten into the collection view's SortDescriptions and each column's sort arrow is matched to
 * it. A header click goes through OnSorting, which clears every model's SortOrder, records the
 * order of the clicked column and assigns SortedColumn. ColumnWidths is applied to Columns by
 * position whenever that collection or the ItemsSource changes.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace PriraTor.Integrations.UI.Wpf.Controls
{
    public class SortableDataGrid : DataGrid
    {
        public static readonly DependencyProperty SortableColumnsProperty = DependencyProperty.Register(
            nameof(SortableColumns),
            typeof(ObservableCollection<SortableDataGridColumnViewModel>),
            typeof(SortableDataGrid),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.None, OnSortableColumnsPropertyChanged)
        );

        /// <summary>
        /// Two-way by default, so a sort chosen by clicking a header flows back to the bound
        /// source.
        /// </summary>
        public static readonly DependencyProperty SortedColumnProperty = DependencyProperty.Register(
            nameof(SortedColumn),
            typeof(SortableDataGridColumnViewModel),
            typeof(SortableDataGrid),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSortedColumnPropertyChanged)
        );

        /// <summary>
        /// Also two-way by default; the widths are applied to the columns by position, not by name.
        /// </summary>
        public static readonly DependencyProperty ColumnWidthsProperty = DependencyProperty.Register(
            nameof(ColumnWidths),
            typeof(ObservableCollection<DataGridLength>),
            typeof(SortableDataGrid),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnColumnWidthsPropertyChanged)
        );

        public ObservableCollection<SortableDataGridColumnViewModel> SortableColumns
        {
            get => (ObservableCollection<SortableDataGridColumnViewModel>)GetValue(SortableColumnsProperty);
            set => SetValue(SortableColumnsProperty, value);
        }

        public SortableDataGridColumnViewModel SortedColumn
        {
            get => (SortableDataGridColumnViewModel)GetValue(SortedColumnProperty);
            set => SetValue(SortedColumnProperty, value);
        }

        public ObservableCollection<DataGridLength> ColumnWidths
        {
            get => (ObservableCollection<DataGridLength>)GetValue(ColumnWidthsProperty);
            set => SetValue(ColumnWidthsProperty, value);
        }

        /// <summary>
        /// Detaches from the old collection first, so its later edits no longer touch this grid. A
        /// null new value leaves the current columns in place. Otherwise Columns is cleared and
        /// rebuilt in order, one text column per model, then the sort is reapplied and the new
        /// collection is watched for further changes.
        /// </summary>
        private void OnSortableColumnsChanged(
            ObservableCollection<SortableDataGridColumnViewModel> old_value,
            ObservableCollection<SortableDataGridColumnViewModel> new_value)
        {
            if (old_value != null)
            {
                old_value.CollectionChanged -= SortableColumnsCollectionChanged;
            }

            if (new_value != null)
            {
                Columns.Clear();

                // SortableColumns already returns new_value here, because the change callback runs
                // after the property value has been stored.
                if (SortableColumns == null)
                {
                    return;
                }

                foreach (var sortable_column_view_model in SortableColumns)
                {
                    Columns.Add(ConvertColumn(sortable_column_view_model));
                }

                // Items is the grid's own collection view, so sorting it reorders the rows shown.
                var collection_view = Items;

                if (collection_view != null)
                {
                    ApplyBoundDisplayMembersToCollection(collection_view);
                    UpdateColumnSortDirections(collection_view);
                }
                
                new_value.CollectionChanged += SortableColumnsCollectionChanged;
            }
        }

        /// <summary>
        /// Only a non-null model reapplies the sort. Clearing SortedColumn to null leaves the
        /// existing SortDescriptions and arrows untouched.
        /// </summary>
        private void OnSortedColumnChanged(SortableDataGridColumnViewModel old_value, SortableDataGridColumnViewModel new_value)
        {
            if (new_value != null)
            {
                var collection_view = Items;

                if (collection_view != null)
                {
                    ApplyBoundDisplayMembersToCollection(collection_view);
                    UpdateColumnSortDirections(collection_view);
                }
            }
        }

        private void OnColumnWidthsChanged(
            ObservableCollection<DataGridLength> old_value,
            ObservableCollection<DataGridLength> new_value)
        {
            if (old_value != null)
            {
                old_value.CollectionChanged -= ColumnWidthsCollectionChanged;
            }

            if (new_value != null)
            {
                // The widths are applied at once and again whenever the contents of the new
                // collection change.
                new_value.CollectionChanged += ColumnWidthsCollectionChanged;

                UpdateColumnWidths();
            }
        }

        private void SortableColumnsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The sender is the SortableColumns collection; the grid's columns follow its changes.
            if (sender is ObservableCollection<SortableDataGridColumnViewModel> sortable_columns && this is SortableDataGrid sortable_data_grid)
            {
                if (e.Action == NotifyCollectionChangedAction.Reset)
                {
                    sortable_data_grid.Columns.Clear();

                    foreach (var sortable_column in sortable_columns)
                    {
                        sortable_data_grid.Columns.Add(
                            ConvertColumn(sortable_column as SortableDataGridColumnViewModel)
                        );
                    }
                }
                else if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    // Inserted columns keep the positions of the new models: adding two models at
                    // index 1 puts them at grid positions 1 and 2.
                    var insert_index = e.NewStartingIndex;

                    foreach (var sortable_column in e.NewItems)
                    {
                        sortable_data_grid.Columns.Insert(
                            insert_index++,
                            ConvertColumn(sortable_column as SortableDataGridColumnViewModel)
                        );
                    }
                }
                else if (e.Action == NotifyCollectionChangedAction.Move)
                {
                    sortable_data_grid.Columns.Move(e.OldStartingIndex, e.NewStartingIndex);
                }
                else if (e.Action == NotifyCollectionChangedAction.Remove)
                {
                    // Each removal targets the same index because the later columns shift down, so
                    // removing two items starting at 3 removes position 3 twice.
                    foreach (var sortable_column in e.OldItems)
                    {
                        sortable_data_grid.Columns.RemoveAt(e.OldStartingIndex);
                    }
                }
                else if (e.Action == NotifyCollectionChangedAction.Replace)
                {
                    // Only the first replacing item is converted into the column at
                    // NewStartingIndex.
                    sortable_data_grid.Columns[e.NewStartingIndex] = ConvertColumn(
                        e.NewItems[0] as SortableDataGridColumnViewModel
                    );
                }
            }

            // Runs after every action, so the sort and the arrows are reapplied to the columns as
            // they now stand.
            var collection_view = Items;

            if (collection_view != null)
            {
                ApplyBoundDisplayMembersToCollection(collection_view);
                UpdateColumnSortDirections(collection_view);
            }
        }

        private void ColumnWidthsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            /*
              Sizing can only be established when the dependency property has been initialized.
              In the case of DataGrid, this does not occur until after the ItemsSource has been set.
              Therefore this logic is also applied when an ItemsSource is set.
             */
            UpdateColumnWidths();
        }

        /// <summary>
        /// The metadata requires a static callback. It forwards the old and new values to the
        /// instance handler, and a value of any other type becomes null.
        /// </summary>
        private static void OnSortableColumnsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is SortableDataGrid sortable_data_grid)
            {
                sortable_data_grid.OnSortableColumnsChanged(
                    e.OldValue as ObservableCollection<SortableDataGridColumnViewModel>,
                    e.NewValue as ObservableCollection<SortableDataGridColumnViewModel>
                 );
            }
        }

        private static void OnSortedColumnPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is SortableDataGrid sortable_data_grid)
            {
                sortable_data_grid.OnSortedColumnChanged(
                    (SortableDataGridColumnViewModel)e.OldValue,
                    (SortableDataGridColumnViewModel)e.NewValue
                 );
            }
        }

        private static void OnColumnWidthsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is SortableDataGrid sortable_data_grid)
            {
                sortable_data_grid.OnColumnWidthsChanged(
                    e.OldValue as ObservableCollection<DataGridLength>,
                    e.NewValue as ObservableCollection<DataGridLength>
                );
            }
        }

        /// <summary>
        /// Only a default view that is a ListCollectionView gets the stored sort, the arrows and
        /// the widths. For other sources these are left unchanged.
        /// </summary>
        protected override void OnItemsSourceChanged(System.Collections.IEnumerable oldValue, System.Collections.IEnumerable newValue)
        {
            base.OnItemsSourceChanged(oldValue, newValue);

            var collection_source = CollectionViewSource.GetDefaultView(newValue) as ListCollectionView;

            if (collection_source != null)
            {
                ApplyBoundDisplayMembersToCollection(collection_source);
                UpdateColumnSortDirections(collection_source);
                UpdateColumnWidths();
            }
        }

        /// <summary>
        /// base.OnSorting raises Sorting and, unless a handler set Handled, performs the grid's own
        /// sort. So the Column.SortDirection read below is already the new direction.
        /// </summary>
        protected override void OnSorting(DataGridSortingEventArgs eventArgs)
        {
            base.OnSorting(eventArgs);
            eventArgs.Handled = true;

            // The clicked column is matched to a model by Name. The comparison uses the column's
            // SortMemberPath, or its Header object when SortMemberPath is null.
            var column_name = eventArgs.Column.SortMemberPath ?? eventArgs.Column.Header;

            // Every model's SortOrder is cleared, so at most one model carries an order
            // afterwards.
            foreach (var sortable_column_view_model in SortableColumns)
            {
                sortable_column_view_model.SortOrder = null;
            }

            var sort_column = SortableColumns.FirstOrDefault(x =>
                Object.Equals(x.Name, column_name)
            );

            if (sort_column != null)
            {
                sort_column.SortOrder = eventArgs.Column.SortDirection;

                // OnSortedColumnChanged runs only when a different model is assigned, because
                // dependency-property callbacks fire only on a changed value.
                SortedColumn = sort_column;
            }
        }

        /// <summary>
        /// Only the last sort description counts. A column gets that description's direction when
        /// its SortMemberPath equals the PropertyName, and null otherwise.
        /// </summary>
        private void UpdateColumnSortDirections(ICollectionView collection)
        {
            // Need to check that no sorting exists because after initialization we are not notified when previous sets are removed
            var sort_description = collection.SortDescriptions.LastOrDefault();

            // LastOrDefault yields default(SortDescription) when the list is empty, so an empty
            // list clears every arrow.
            if (sort_description == default(SortDescription))
            {
                foreach (var column in Columns)
                {
                    column.SortDirection = null;
                }
            }
            else
            {
                foreach (var column in Columns)
                {
                    column.SortDirection =
                        column.SortMemberPath == sort_description.PropertyName
                            ? (System.ComponentModel.ListSortDirection?)sort_description.Direction
                            : null;
                }
            }
        }

        /// <summary>
        /// Widths are assigned by position: with three columns and two widths, the third column
        /// gets default(DataGridLength). A null ColumnWidths leaves the widths as they are,
        /// including the star widths from ConvertColumn.
        /// </summary>
        private void UpdateColumnWidths()
        {
            var column_widths = ColumnWidths;
            
            if (column_widths != null)
            {
                var index = 0;

                foreach (var column in Columns)
                {
                    column.Width = column_widths.ElementAtOrDefault(index);

                    index++;
                }
            }
        }

        /// <summary>
        /// Replaces whatever sort the view had with at most one description built from
        /// SortedColumn. Its Name must be a property path on the row items, and a model with a null
        /// SortOrder leaves the view unsorted.
        /// </summary>
        private void ApplyBoundDisplayMembersToCollection(ICollectionView collection)
        {
            collection.SortDescriptions.Clear();

            if (SortedColumn?.SortOrder.HasValue == true)
            {
                var sort_description = new System.ComponentModel.SortDescription(
                    SortedColumn.Name,
                    SortedColumn.SortOrder.Value
                );

                collection.SortDescriptions.Add(sort_description);
            }
        }

        /// <summary>
        /// Builds a text column whose header comes from Caption, its binding path from Name and its
        /// sort arrow from SortOrder. Every column gets a star width of 1, so columns share the
        /// width equally until ColumnWidths overrides them. A null model yields a column with no
        /// header and a binding with no path.
        /// </summary>
        private static DataGridColumn ConvertColumn(SortableDataGridColumnViewModel sortable_column_view_model)
        {
            var data_grid_column = new DataGridTextColumn()
            {
                Header = sortable_column_view_model?.Caption,
                Binding = new Binding(sortable_column_view_model?.Name),
                SortDirection = sortable_column_view_model?.SortOrder,
                Width = new DataGridLength(1, DataGridLengthUnitType.Star)
            };

            return data_grid_column;
        }
    }
}
