/*
 * Extends the WPF DataGrid so its columns and sorting are driven by bound collections rather than
 * declared columns. DisplayMembers generates one star-width text column per member and mirrors
 * later edits to that collection. ColumnWidths pushes widths onto columns by position, and
 * SortingDisplayMember becomes the single sort description on the items view. Header clicks are
 * turned back into a DisplayMember sort order and written to SortingDisplayMember, whose callback
 * rebuilds the sort. Every path applies the sort descriptions first and then reads them back into
 * column SortDirection, so the header arrows follow the view.
 */
using PriraTor.Connectors.IxmeVex.UI.WPF.SearchWindow.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace PriraTor.Connectors.IxmeVex.UI.WPF.Controls
{
    public class SortableDataGrid : DataGrid
    {

        /// <summary>
        /// Not two-way, because the grid only reads this collection and subscribes to its
        /// CollectionChanged; it never assigns the property.
        /// </summary>
        public static readonly DependencyProperty DisplayMembersProperty =
            DependencyProperty.Register(nameof(DisplayMembers), typeof(ObservableCollection<DisplayMember>),
                typeof(SortableDataGrid), new FrameworkPropertyMetadata(null,
                    FrameworkPropertyMetadataOptions.None,
                    OnDisplayMembersPropertyChanged));
        public ObservableCollection<DisplayMember> DisplayMembers
        {
            get => (ObservableCollection<DisplayMember>)GetValue(DisplayMembersProperty);
            set => SetValue(DisplayMembersProperty, value);
        }


        /// <summary>
        /// Two-way by default because OnSorting assigns it, so a header click reaches the bound
        /// source. The change callback fires only when the value actually changes.
        /// </summary>
        public static readonly DependencyProperty SortingDisplayMemberProperty =
            DependencyProperty.Register(nameof(SortingDisplayMember), typeof(DisplayMember),
                typeof(SortableDataGrid), new FrameworkPropertyMetadata(null,
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    OnSortingDisplayMemberPropertyChanged));
        public DisplayMember SortingDisplayMember
        {
            get => (DisplayMember)GetValue(SortingDisplayMemberProperty);
            set => SetValue(SortingDisplayMemberProperty, value);
        }


        /// <summary>
        /// Two-way by default. Widths are matched to columns by index, not by member name.
        /// </summary>
        public static readonly DependencyProperty ColumnWidthsProperty =
            DependencyProperty.Register(nameof(ColumnWidths), typeof(ObservableCollection<DataGridLength>),
                typeof(SortableDataGrid), new FrameworkPropertyMetadata(null,
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    OnColumnWidthsPropertyChanged));
        public ObservableCollection<DataGridLength> ColumnWidths
        {
            get => (ObservableCollection<DataGridLength>)GetValue(ColumnWidthsProperty);
            set => SetValue(ColumnWidthsProperty, value);
        }


        public SortableDataGrid() : base()
        {

        }


        /// <summary>
        /// Moves the CollectionChanged subscription from the old collection to the new one and
        /// rebuilds every column from scratch. Rebuilt columns get ConvertColumn's star width until
        /// ColumnWidths or ItemsSource changes again.
        /// </summary>
        void OnDisplayMembersChanged(ObservableCollection<DisplayMember> old_value, ObservableCollection<DisplayMember> new_value)
        {
            if (old_value != null)
            {
                old_value.CollectionChanged -= DisplayMembersCollectionChanged;
            }

            if (new_value != null)
            {
                Columns.Clear();

                if (DisplayMembers == null)
                {
                    return;
                }

                foreach (DisplayMember display_member in DisplayMembers)
                {
                    Columns.Add(ConvertColumn(display_member));
                }

                if (Items is ICollectionView view)
                {
                    ApplyBoundDisplayMembersToCollection(view);
                    UpdateColumnSortDirections(view);
                }

                new_value.CollectionChanged += DisplayMembersCollectionChanged;
            }
        }


        /// <summary>
        /// Only a non-null member triggers a resort; setting it to null leaves the view's current
        /// sort descriptions as they are.
        /// </summary>
        void OnSortingDisplayMemberChanged(DisplayMember old_value, DisplayMember new_value)
        {
            if (new_value != null)
            {
                if (Items is ICollectionView view)
                {
                    ApplyBoundDisplayMembersToCollection(view);
                    UpdateColumnSortDirections(view);
                }
            }
        }


        void OnColumnWidthsChanged(ObservableCollection<DataGridLength> old_value, ObservableCollection<DataGridLength> new_value)
        {
            if (old_value != null)
            {
                old_value.CollectionChanged -= ColumnWidthsCollectionChanged;
            }

            if (new_value != null)
            {
                new_value.CollectionChanged += ColumnWidthsCollectionChanged;
                UpdateColumnWidths();
            }
        }


        /// <summary>
        /// Mirrors each collection edit onto Columns at the same indices, so member i keeps backing
        /// column i as long as both started aligned.
        /// </summary>
        void DisplayMembersCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (sender is ObservableCollection<DisplayMember> members && this is SortableDataGrid grid)
            {
                if (e.Action == NotifyCollectionChangedAction.Reset)
                {
                    grid.Columns.Clear();

                    foreach (DisplayMember display_member in members)
                    {
                        grid.Columns.Add(ConvertColumn(display_member));
                    }
                }
                else if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    // New columns are inserted one after another from NewStartingIndex, so two
                    // members added at index 1 become columns 1 and 2.
                    var insert_index = e.NewStartingIndex;

                    foreach (DisplayMember display_member in e.NewItems)
                    {
                        grid.Columns.Insert(insert_index++, ConvertColumn(display_member));
                    }
                }
                else if (e.Action == NotifyCollectionChangedAction.Move)
                {
                    grid.Columns.Move(e.OldStartingIndex, e.NewStartingIndex);
                }
                else if (e.Action == NotifyCollectionChangedAction.Remove)
                {
                    // Every removed item removes the column at the same start index, because later
                    // columns shift down after each RemoveAt. Removing two items at index 3 drops
                    // the old columns 3 and 4.
                    foreach (DisplayMember display_member in e.OldItems)
                    {
                        grid.Columns.RemoveAt(e.OldStartingIndex);
                    }
                }
                else if (e.Action == NotifyCollectionChangedAction.Replace)
                {
                    // ObservableCollection raises Replace for one item per indexer set, and only
                    // that first new item is converted.
                    grid.Columns[e.NewStartingIndex] = ConvertColumn(e.NewItems[0] as DisplayMember);
                }
            }

            // Runs after every action, so new columns take their arrow from the view's current
            // sort rather than only from their member.
            if (Items is ICollectionView view)
            {
                ApplyBoundDisplayMembersToCollection(view);
                UpdateColumnSortDirections(view);
            }
        }


        void ColumnWidthsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            UpdateColumnWidths();
        }


        /// <summary>
        /// Dependency property callbacks are static, so this forwards to the instance with typed
        /// old and new values.
        /// </summary>
        static void OnDisplayMembersPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is SortableDataGrid grid)
            {
                grid.OnDisplayMembersChanged(
                    (ObservableCollection<DisplayMember>)e.OldValue,
                    (ObservableCollection<DisplayMember>)e.NewValue);
            }
        }


        static void OnSortingDisplayMemberPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is SortableDataGrid grid)
            {
                grid.OnSortingDisplayMemberChanged(
                    (DisplayMember)e.OldValue,
                    (DisplayMember)e.NewValue);
            }
        }


        static void OnColumnWidthsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is SortableDataGrid grid)
            {
                grid.OnColumnWidthsChanged(
                    (ObservableCollection<DataGridLength>)e.OldValue,
                    (ObservableCollection<DataGridLength>)e.NewValue);
            }
        }


        /// <summary>
        /// Runs after the base has attached the new source, and it sorts that source's default
        /// view. Only a ListCollectionView is touched, so a null source or any other view type is
        /// skipped. Widths are reapplied here because the columns may have been regenerated.
        /// </summary>
        protected override void OnItemsSourceChanged(System.Collections.IEnumerable oldValue, System.Collections.IEnumerable newValue)
        {
            base.OnItemsSourceChanged(oldValue, newValue);

            if (CollectionViewSource.GetDefaultView(newValue) is ListCollectionView view)
            {
                ApplyBoundDisplayMembersToCollection(view);
                UpdateColumnSortDirections(view);
                UpdateColumnWidths();
            }
        }


        /// <summary>
        /// base.OnSorting raises the Sorting event and, unless a handler marked it handled, applies
        /// the DataGrid's own sort. That sort updates the column SortDirection read below.
        /// </summary>
        protected override void OnSorting(DataGridSortingEventArgs eventArgs)
        {
            base.OnSorting(eventArgs);
            eventArgs.Handled = true;

            var sort_order = ConvertSortOrder(eventArgs.Column.SortDirection);
            // Generated columns get their SortMemberPath from the binding path, which is the
            // member Name. Header is used only when SortMemberPath is null.
            var name = eventArgs.Column.SortMemberPath ?? eventArgs.Column.Header;

            // Every member is reset first, so at most one member ends up with a sort order.
            foreach (var display_member in DisplayMembers)
            {
                display_member.SortOrder = System.Windows.Forms.SortOrder.None;
            }

            var display_member_sort = DisplayMembers.FirstOrDefault(x =>
            {
                return object.Equals(x.Name, name);
            });

            // If no member matches, all orders stay None and SortingDisplayMember keeps its
            // previous value.
            if (display_member_sort != null)
            {
                display_member_sort.SortOrder = sort_order;
                SortingDisplayMember = display_member_sort;
            }
        }


        /// <summary>
        /// Only the last sort description is shown. The column whose SortMemberPath equals its
        /// property name gets that direction, and all other columns lose their arrow. With no
        /// descriptions, LastOrDefault yields the default struct and every arrow is cleared.
        /// </summary>
        void UpdateColumnSortDirections(ICollectionView collection)
        {
            var description = collection.SortDescriptions.LastOrDefault();

            if (description == default(SortDescription))
            {
                foreach (var column in Columns)
                {
                    column.SortDirection = null;
                }
            }
            else
            {
                foreach (DataGridColumn column in Columns)
                {
                    if (column.SortMemberPath == description.PropertyName)
                    {
                        column.SortDirection = description.Direction;
                    }
                    else
                    {
                        column.SortDirection = null;
                    }
                }
            }
        }


        /// <summary>
        /// Assigns widths by position. Columns past the collection's count get the default
        /// DataGridLength from ElementAtOrDefault, and extra widths are ignored. For example, two
        /// widths and three columns leave column 3 at the default value.
        /// </summary>
        void UpdateColumnWidths()
        {
            var column_widths = ColumnWidths;

            if (column_widths != null)
            {
                var index = 0;

                foreach (DataGridColumn column in Columns)
                {
                    column.Width = column_widths.ElementAtOrDefault(index);
                    index += 1;
                }
            }
        }


        /// <summary>
        /// Replaces all sort descriptions with at most one, built from SortingDisplayMember's Name
        /// and order. A None order converts to null and leaves the view unsorted.
        /// </summary>
        void ApplyBoundDisplayMembersToCollection(ICollectionView collection)
        {
            collection.SortDescriptions.Clear();

            if (SortingDisplayMember?.SortOrder != null)
            {
                var sort_order = ConvertSortOrder(SortingDisplayMember.SortOrder);

                if (sort_order != null)
                {
                    var description = new SortDescription(SortingDisplayMember.Name, sort_order.Value);
                    collection.SortDescriptions.Add(description);
                }
            }
        }


        /// <summary>
        /// Any value other than Ascending or Descending, including None, maps to null, meaning no
        /// sort.
        /// </summary>
        static ListSortDirection? ConvertSortOrder(System.Windows.Forms.SortOrder? sort_order)
        {
            if (sort_order.HasValue)
            {
                switch (sort_order.Value)
                {
                    case System.Windows.Forms.SortOrder.Ascending:
                        return ListSortDirection.Ascending;

                    case System.Windows.Forms.SortOrder.Descending:
                        return ListSortDirection.Descending;
                }
            }

            return null;
        }


        /// <summary>
        /// The inverse mapping, where a null direction maps to None.
        /// </summary>
        static System.Windows.Forms.SortOrder ConvertSortOrder(ListSortDirection? sort_order)
        {
            if (sort_order.HasValue)
            {
                switch (sort_order.Value)
                {
                    case ListSortDirection.Ascending:
                        return System.Windows.Forms.SortOrder.Ascending;

                    case ListSortDirection.Descending:
                        return System.Windows.Forms.SortOrder.Descending;
                }
            }

            return System.Windows.Forms.SortOrder.None;
        }


        /// <summary>
        /// Each column gets star width 1, so columns share the grid width equally until
        /// ColumnWidths supplies values. A null member yields a column with a null header, a null
        /// binding path and no sort direction.
        /// </summary>
        static DataGridColumn ConvertColumn(DisplayMember display_member)
        {
            var width = new DataGridLength(1, DataGridLengthUnitType.Star);

            var column = new DataGridTextColumn()
            {
                Header = display_member?.Caption,
                Binding = new Binding(display_member?.Name),
                SortDirection = ConvertSortOrder(display_member?.SortOrder),
                Width = width
            };

            return column;
        }
    }
}
