using System.Windows;

namespace PriraTor.Plugins.DorsaRix.Views
{
    public partial class OutputDocumentView : Window
    {
        public OutputDocumentView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the window modally on the view model, which sets its DialogResult.
        /// </summary>
        public bool? ShowDialog(OutputDocumentViewModel view_model)
        {
            DataContext = view_model;
            return ShowDialog();
        }
    }
}
