/*
 * Hosts the window for the queue-document import dialog. ShowDialog creates a presenter for a new
 * view, shows the view modally through the window manager at the saved position, and returns the
 * dialog result, the selected row and the current column order together.
 */
using System.Collections.Generic;
using System.Windows;
using PriraTor.Connectors.PriraTorServer.Client;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.Server.Api.Client;

namespace PriraTor.Connectors.PriraTorServer.UI.Wpf.ImportQueueDocumentDialog
{
    /// <summary>
    /// Interaction logic for ImportQueueDocumentDialogView.xaml
    /// </summary>
    public partial class ImportQueueDocumentDialogView : Window
    {
        public ImportQueueDocumentDialogView()
        {
            InitializeComponent();
        }

        public static (bool?, DocumentQueueItemViewModel, IList<int>) ShowDialog(IContext context, IDocumentQueuesClient document_queues_client, Guid queue_id, IList<int> column_display_order, ISetting position_setting)
        {
            var view = new ImportQueueDocumentDialogView();
            var presenter = new ImportQueueDocumentDialogPresenter(context.Logger, document_queues_client, queue_id, column_display_order);
            presenter.AttachView(view);
            // The tuple elements are evaluated left to right, so the selection and column order
            // are read after the modal dialog has closed. The selected row is returned whatever
            // the result is, so callers must check the bool first.
            return (context.GetService<IWindowManager>().ShowDialog(view, position_setting, context.OwnerWindowHandle), presenter.ViewModel.SelectedItem, presenter.ColumnDisplayOrder);
        }
    }
}
