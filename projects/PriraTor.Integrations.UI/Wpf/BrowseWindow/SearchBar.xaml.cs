using System.Windows.Controls;

namespace PriraTor.Integrations.UI.Wpf.BrowseWindow
{
    /// <summary>
    /// Interaction logic for SearchBar.xaml
    /// </summary>
    public partial class SearchBar : UserControl
    {
        /// <summary>
        /// Code-behind only loads the XAML; search text and commands come from the data context.
        /// </summary>
        public SearchBar()
        {
            InitializeComponent();
        }
    }
}
