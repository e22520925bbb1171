using System.Windows;

namespace PriraTor.Connectors.Sdk.UI.TextInputWindow
{
    /// <summary>
    /// Asks for one line of text (a folder name, a new name); the caller sets a TextInputWindowViewModel as its
    /// DataContext, whose commands close it.
    /// </summary>
    public partial class TextInputWindow : Window
    {
        public TextInputWindow()
        {
            InitializeComponent();
        }
    }
}
