/*
 * The bulk-import editor window. Its OK button sets DialogResult to true, which closes the dialog.
 */
using System.Windows;

namespace PriraTor.Connectors.Odbc.UI.Views
{
    public partial class BulkImportEditorView : Window
    {
        public BulkImportEditorView()
        {
            InitializeComponent();
        }

        private void Ok_Click(object sender, RoutedEventArgs e) => DialogResult = true;
    }
}
