/*
 * Code-behind of a WPF window; its content and layout come from the XAML that InitializeComponent
 * loads.
 */
using System.Windows;

namespace PriraTor.Connectors.QuabeVex.ContentManager.UI.Wpf.Views
{
    public partial class BulkImportEditorView : Window
    {
        public BulkImportEditorView()
        {
            InitializeComponent();
        }
    }
}
