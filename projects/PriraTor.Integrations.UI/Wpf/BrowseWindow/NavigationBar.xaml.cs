using System.Windows.Controls;

namespace PriraTor.Integrations.UI.Wpf.BrowseWindow
{
    /// <summary>
    /// Interaction logic for NavigationBar.xaml
    /// </summary>
    public partial class NavigationBar : UserControl
    {
        /// <summary>
        /// Code-behind only loads the XAML; the buttons and menus bind to a data context set
        /// elsewhere.
        /// </summary>
        public NavigationBar()
        {
            InitializeComponent();
        }
    }
}
