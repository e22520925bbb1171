using System.Windows.Controls;

namespace PriraTor.Integrations.UI.Wpf.Controls
{
    /// <summary>
    /// Interaction logic for Spinner.xaml
    /// </summary>
    public partial class Spinner : UserControl
    {
        /// <summary>
        /// Loads the spinner's markup.
        /// </summary>
        public Spinner()
        {
            InitializeComponent();
        }
    }
}
