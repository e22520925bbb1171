using System.Windows.Controls;

namespace PriraTor.Integrations.UI.Wpf.BrowseWindow
{
    /// <summary>
    /// Interaction logic for BreadCrumbs.xaml
    /// </summary>
    public partial class BreadCrumbs : UserControl
    {
        /// <summary>
        /// Loads the breadcrumb markup.
        /// </summary>
        public BreadCrumbs()
        {
            InitializeComponent();
        }
    }
}
