using System.Windows.Controls;

namespace PriraTor.Integrations.UI.Wpf.BrowseWindow
{
    /// <summary>
    /// Interaction logic for ModeSelector.xaml
    /// </summary>
    public partial class ModeSelector : UserControl
    {
        /// <summary>
        /// Loads the mode selector markup.
        /// </summary>
        public ModeSelector()
        {
            InitializeComponent();
        }
    }
}
