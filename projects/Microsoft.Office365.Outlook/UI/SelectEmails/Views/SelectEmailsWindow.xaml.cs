/*
 * Window over the select-emails presenter. It loads the first page once it is shown and further
 * pages when the list is scrolled to its bottom. On OK it copies the list's selected messages into
 * the presenter's SelectedMessages and closes with a true result.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Graph;
using PriraTor.Connectors.Microsoft.Office365.Outlook.UI.SelectEmails.Presenters;

namespace PriraTor.Connectors.Microsoft.Office365.Outlook.UI.SelectEmails.Views
{
    internal partial class SelectEmailsWindow : Window
    {
        private readonly SelectEmailsWindowPresenter _presenter;

        public SelectEmailsWindow(SelectEmailsWindowPresenter presenter)
        {
            InitializeComponent();
            DataContext = _presenter = presenter;
            // The presenter catches and logs load failures, so nothing escapes this async handler.
            Loaded += async (sender, e) => await _presenter.LoadMoreAsync();
        }

        /// <summary>
        /// Scrolling to the end of the list loads the next page.
        /// </summary>
        private async void MessageList_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // Only a downward scroll that reaches the end loads more, for example an offset of 300
            // plus a viewport of 200 against an extent of 500.
            if (e.VerticalChange > 0 && e.VerticalOffset + e.ViewportHeight >= e.ExtentHeight)
                await _presenter.LoadMoreAsync();
        }

        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            _presenter.SelectedMessages.AddRange(MessageList.SelectedItems.Cast<Message>());
            // Setting DialogResult closes the window, and ShowDialog then reports true.
            DialogResult = true;
        }
    }
}
