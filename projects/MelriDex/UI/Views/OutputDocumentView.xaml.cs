/*
 * Code-behind of a WPF window that only loads its XAML-defined content.
 */
using System.Windows;

namespace PriraTor.Connectors.MelriDex.UI.Views
{
    public partial class OutputDocumentView : Window
    {
        public OutputDocumentView()
        {
            InitializeComponent();
        }
    }
}
