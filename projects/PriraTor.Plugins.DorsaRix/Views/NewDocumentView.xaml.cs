using System.Windows;

namespace PriraTor.Plugins.DorsaRix.Views
{
    public partial class NewDocumentView : Window
    {
        public NewDocumentView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the window modally on the view model, which sets its DialogResult.
        /// </summary>
        public bool? ShowDialog(NewDocumentViewModel view_model)
        {
            DataContext = view_model;
            return ShowDialog();
        }
    }
}
