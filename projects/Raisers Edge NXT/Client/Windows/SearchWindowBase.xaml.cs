/*
 * Base WPF dialog for searching and picking one item from a grid. The non-generic class runs the
 * UI flow. On first render it searches once, and Enter in the text box or the Search button
 * searches again. Enter on a row or the Select button closes the dialog with DialogResult true,
 * while Escape or Cancel close it without a selection. Search locks the controls, runs the
 * subclass's OnSearchAsync on the thread pool with a new cancellation source, binds the results as
 * DataContext, selects the first row, and restores the controls in finally. The generic subclass
 * maps typed SearchAsync, SetupColumnBindings and SelectedItem onto the object-based hooks, so
 * concrete windows implement the typed pair.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

#nullable enable

namespace PriraTor.Connectors.RaisersEdgeNxt.Client.Windows
{
    public abstract partial class SearchWindowBase : Window
    {
        /// <summary>
        /// Ensures the automatic search in OnContentRendered runs only on the first render.
        /// </summary>
        private bool _shown = false;
        /// <summary>
        /// Source and task of the latest search; each Search replaces both, and CancelSearch reads
        /// them.
        /// </summary>
        private CancellationTokenSource? _searchCts = null;
        private Task<IEnumerable<object>?>? _searchTask = null;

        protected abstract void OnSetupColumnBindings(ObservableCollection<DataGridColumn> columns);

        protected abstract Task<IEnumerable<object>?> OnSearchAsync(string? search_text, CancellationToken cancellation_token);

        internal SearchWindowBase(ILogger logger, ApiClientFactory client_factory)
        {
            Logger = logger;
            ClientFactory = client_factory;

            InitializeComponent();
        }

        protected ILogger Logger { get; }

        internal ApiClientFactory ClientFactory { get; }

        public object? SelectedItem
        {
            get { return SearchResults_DataGrid.SelectedItem; }
        }

        /// <summary>
        /// Each get builds a new context tied to this window's Dispatcher, for code that must post
        /// work back to the UI thread.
        /// </summary>
        protected SynchronizationContext SynchronizationContext
        {
            get { return new DispatcherSynchronizationContext(Dispatcher); }
        }

        public bool AutoSearch { get; set; }

        public string? SearchText
        {
            get { return Search_TextBox.Text; }
            set { Search_TextBox.Text = value; }
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Marked handled so the key goes no further before the window closes.
                e.Handled = true;

                Close();
            }
        }

        private void Search_TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                Search();
            }
        }

        private void Search_Button_Click(object sender, RoutedEventArgs e)
        {
            Search();
        }

        private void SearchResults_DataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UpdateSelectButton();
        }

        private void Select_Button_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult on a window opened with ShowDialog closes it and returns true
            // to the caller.
            DialogResult = true;
        }

        private void Cancel_Button_Click(object sender, RoutedEventArgs e)
        {
            // Stops a running search before the dialog closes.
            CancelSearch();

            DialogResult = false;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Existing columns are removed first, so the grid shows only the columns the subclass
            // adds.
            SearchResults_DataGrid.Columns.Clear();

            OnSetupColumnBindings(SearchResults_DataGrid.Columns);
        }

        protected override void OnContentRendered(EventArgs e)
        {
            base.OnContentRendered(e);

            if (!_shown)
            {
                Search();

                _shown = true;
            }
        }

        private void SearchResults_DataGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter && SearchResults_DataGrid.SelectedIndex > -1)
            {
                e.Handled = true;

                // Makes the row under the keyboard cursor the selection, so SelectedItem reports
                // the focused row after closing.
                SearchResults_DataGrid.SelectedItem = SearchResults_DataGrid.CurrentItem;

                DialogResult = true;
            }
        }

        private async void Search()
        {
            Cursor = Cursors.Wait;
            Search_Button.IsEnabled = false;
            Select_Button.IsEnabled = false;
            SearchResults_DataGrid.IsEnabled = false;
            // Clearing DataContext empties the grid while the new search runs.
            DataContext = null;

            try
            {
                string? search_text = Search_TextBox.Text;

                // A new source per search; CancelSearch cancels only the most recent one.
                _searchCts = new CancellationTokenSource();

                Logger.LogInformation("Starting search async: Text='{search_text}'", search_text);

                // Task.Run moves the subclass's work off the UI thread and unwraps the inner task;
                // the await below resumes on the UI thread, so the grid can be updated directly.
                _searchTask = Task.Run(() => OnSearchAsync(search_text, _searchCts.Token), _searchCts.Token);

                Logger.LogInformation("Awaiting search task");

                IEnumerable<object>? results = await _searchTask;

                // Count() enumerates the sequence here and again in the check below, so a lazy
                // sequence such as a filtered collection is evaluated at each call.
                Logger.LogInformation("Filling grid with results: Count={count}", results.Count());

                DataContext = results;

                // The grid is enabled and its first row selected only when there are results;
                // SelectRowByIndex needs index 0 to exist.
                if (results != null && results.Count() > 0)
                {
                    SearchResults_DataGrid.IsEnabled = true;
                    SelectRowByIndex(SearchResults_DataGrid, 0);
                }
            }
            catch (OperationCanceledException)
            {
                // A cancelled search is only logged, with no message to the user.
                Logger.LogInformation("Task cancelled");
            }
            catch (Exception ex)
            {
                Logger.LogWarning(ex, "{error}", ex.ToString());

                // Other failures are logged and reported in a message box, and the grid stays
                // empty.
                MessageBox.Show(this, $"Search Failed. Error = {ex.Message}", "Search Failed", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            finally
            {
                // Runs on every outcome, so the controls never stay locked; the Select button
                // follows whether a current item exists.
                Cursor = Cursors.Arrow;
                Search_Button.IsEnabled = true;
                SearchResults_DataGrid.IsEnabled = true;

                UpdateSelectButton();
            }
        }

        private void CancelSearch()
        {
            // Cancels only a search that is still running and not already cancelled; _searchCts is
            // set before _searchTask in Search.
            if (_searchTask != null && !_searchTask.IsCompleted && !_searchCts!.IsCancellationRequested)
            {
                Logger.LogInformation("Cancelling search task");

                _searchCts.Cancel();
            }
        }

        private void UpdateSelectButton()
        {
            Select_Button.IsEnabled = SearchResults_DataGrid.CurrentItem != null;
        }

        /// <summary>
        /// Selects the row and moves keyboard focus to its first cell. With row virtualization, the
        /// cell may not exist yet, so the row is scrolled into view and layout is forced before the
        /// cell is looked up again. The grid must have at least one column.
        /// </summary>
        private static void SelectRowByIndex(DataGrid data_grid, int row_index)
        {
            var row = data_grid.Items[row_index];

            data_grid.SelectedItem = row;

            var first_column = data_grid.Columns[0];

            var cell_content = first_column.GetCellContent(row);

            if (cell_content == null)
            {
                data_grid.ScrollIntoView(row, first_column);
                data_grid.UpdateLayout();
                cell_content = first_column.GetCellContent(row);
            }

            if (cell_content != null)
            {
                ((DataGridCell)cell_content.Parent).Focus();
            }
        }

        private class ColumnBindings
        {
            private readonly DataGrid _dataGrid;
            public ColumnBindings(DataGrid data_grid)
            {
                _dataGrid = data_grid;
            }

            public void Clear()
            {
                _dataGrid.Columns.Clear();
            }
        }
    }

    /// <summary>
    /// Typed layer over the window: subclasses implement SetupColumnBindings and SearchAsync for T,
    /// and this class forwards the base hooks to them.
    /// </summary>
    public abstract class SearchWindowBase<T> : SearchWindowBase where T : class
    {
        protected abstract void SetupColumnBindings(ObservableCollection<DataGridColumn> columns);

        protected abstract Task<IEnumerable<T>?> SearchAsync(string? search_text, CancellationToken cancellation_token);

        internal SearchWindowBase(ILogger logger, ApiClientFactory client_factory)
            : base(logger, client_factory)
        {
        }

        /// <summary>
        /// Hides the base property and returns null when nothing is selected or the selection is
        /// not a T.
        /// </summary>
        public new T? SelectedItem
        {
            get { return base.SelectedItem as T; }
        }

        protected override void OnSetupColumnBindings(ObservableCollection<DataGridColumn> columns)
        {
            SetupColumnBindings(columns);
        }

        /// <summary>
        /// The typed result is returned as IEnumerable&lt;object&gt; through covariance, which the
        /// class constraint on T allows.
        /// </summary>
        protected override async Task<IEnumerable<object>?> OnSearchAsync(string? search_text, CancellationToken cancellation_token)
        {
            return await SearchAsync(search_text, cancellation_token);
        }
    }
}
