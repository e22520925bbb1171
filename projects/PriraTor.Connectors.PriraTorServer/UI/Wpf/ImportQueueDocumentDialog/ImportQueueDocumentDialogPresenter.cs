/*
 * Runs a modal dialog that lists the items of one document queue so the user can pick one to
 * import. The constructor builds the view model and its commands. AttachViewEvents, which runs
 * once a view is attached, queues the first load and applies the saved column order. RefreshAsync
 * fetches the queue items and turns them into display rows, reporting any error in a message box.
 * Import and Cancel close the window by setting DialogResult, and ColumnDisplayOrder reads back
 * the current column positions so the caller can save them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using PriraTor.Connectors.PriraTorServer.Client;
using PriraTor.Connectors.Shared.Core.Environment;
using PriraTor.Integrations.Authentication.Abstractions;
using PriraTor.Server.Api.Contracts.Models;
using PriraTor.Server.Api.Client;
using Microsoft.Extensions.Logging;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Connectors.PriraTorServer.UI.Wpf.ImportQueueDocumentDialog
{
    class ImportQueueDocumentDialogPresenter : PresenterWindowBaseDeprecated<ImportQueueDocumentDialogViewModel>
    {
        private readonly ILogger _logger;
        private readonly IDocumentQueuesClient _documentQueuesClient;
        private readonly Guid _queueId;
        private readonly IList<int> _columnDisplayOrder;

        public ImportQueueDocumentDialogPresenter()
        {
        }

        public ImportQueueDocumentDialogPresenter(ILogger logger, IDocumentQueuesClient document_queues_client, Guid queue_id, IList<int> column_display_order)
        {
            _logger = logger;
            _documentQueuesClient = document_queues_client;
            _queueId = queue_id;
            _columnDisplayOrder = column_display_order;

            ViewModel = new ImportQueueDocumentDialogViewModel();
            ViewModel.RefreshCommand = new AsyncDelegateCommand(RefreshAsync);
            // The Import command's can-execute check is IsItemSelected, and it is registered
            // against SelectedItem, so Import is available only while a row is selected.
            ViewModel.ImportCommand = Register(new DelegateCommand(Import, IsItemSelected), nameof(ImportQueueDocumentDialogViewModel.SelectedItem));
            ViewModel.CancelCommand = new DelegateCommand(Cancel);

            AttachViewModelEvents();
        }

        protected override void AttachViewEvents()
        {
            ImportQueueDocumentDialogView view = (ImportQueueDocumentDialogView)View;
            // InvokeAsync queues the load on the dispatcher instead of running it inline during
            // attachment.
            view.Dispatcher.InvokeAsync(RefreshAsync);
            int column_index = 0;
            foreach (DataGridColumn column in view.DataGrid.Columns)
            {
                // Saved positions are applied by column index, and columns beyond the saved list
                // keep their own index. For example, saved [2,0,1] with four columns gives 2, 0,
                // 1, 3. If the list is null, the lifted comparison is false and every column keeps
                // its natural order.
                column.DisplayIndex = column_index < _columnDisplayOrder?.Count ? _columnDisplayOrder.ElementAtOrDefault(column_index) : column_index;
                column_index++;
            }
        }

        /// <summary>
        /// Returns DisplayIndex in column declaration order, the same form the loop in
        /// AttachViewEvents consumes, so the list round-trips between sessions.
        /// </summary>
        public IList<int> ColumnDisplayOrder => ((ImportQueueDocumentDialogView)View).DataGrid.Columns.Select(column => column.DisplayIndex).ToList();

        private async Task RefreshAsync()
        {
            ViewModel.IsBusy = true;

            try
            {
                IEnumerable<DocumentQueueItem> documentQueueItems = await _documentQueuesClient.GetItemListAsync(_queueId);
                // Times are converted to local time and formatted with the current culture's "G"
                // pattern. If an item has no file list, its Files stays null.
                ViewModel.Items = documentQueueItems.Select(x => new DocumentQueueItemViewModel
                {
                    Id = x.Id,
                    CreatedTime = x.CreatedTime.ToLocalTime().ToString("G"),
                    ModifiedTime = x.ModifiedTime.ToLocalTime().ToString("G"),
                    Subject = x.Subject,
                    Files = x.Files?.Select(f => $"{f.Name} ({ByteFormatter.FormatValue((int)f.Size)})").ToArray()
                }).ToArray();
            }
            catch (Exception e)
            {
                // Any failure is logged with its full text and shown in a message box owned by the
                // dialog. The current Items are left as they were, and IsBusy is cleared in
                // finally on both paths.
                _logger.LogError(e, e.ToString());
                MessageBox.Show(View, $"Refresh list failed. Error = {e.Message}", "Refresh List Failed", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            finally
            {
                ViewModel.IsBusy = false;
            }
        }

        private bool IsItemSelected()
        {
            return ViewModel.SelectedItem != null;
        }

        private void Import()
        {
            // Import checks the selection again because setting DialogResult closes the window.
            if (IsItemSelected())
            {
                ((ImportQueueDocumentDialogView)View).DialogResult = true;
            }
        }

        /// <summary>
        /// A false DialogResult closes the window and tells the caller nothing was chosen.
        /// </summary>
        private void Cancel()
        {
            ((ImportQueueDocumentDialogView)View).DialogResult = false;
        }
    }
}
