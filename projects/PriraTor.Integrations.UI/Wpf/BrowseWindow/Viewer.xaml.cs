using System.Windows.Controls;

namespace PriraTor.Integrations.UI.Wpf.BrowseWindow
{
    /// <summary>
    /// Interaction logic for Viewer.xaml
    /// </summary>
    public partial class Viewer : UserControl
    {
        /// <summary>
        /// Code-behind only loads the XAML; the list, menus and submit buttons bind to the data
        /// context.
        /// </summary>
        public Viewer()
        {
            InitializeComponent();
        }
    }
}
