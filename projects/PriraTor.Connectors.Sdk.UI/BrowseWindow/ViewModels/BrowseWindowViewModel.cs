/*
 * Carries the window-wide state a browse window binds to: its title, a busy flag and four
 * commands. The title and the busy flag notify on change.
 */
using System.Windows.Input;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels
{
    /// <summary>
    /// Window-level state: title, busy flag and the window's navigation and cancel commands.
    /// </summary>
    public class BrowseWindowViewModel : ObservableObject
    {
        private bool _isBusy;
        private string _windowTitle;

        public bool IsBusy { get { return _isBusy; } set { if (value != _isBusy) { _isBusy = value; NotifyPropertyChanged(nameof(IsBusy)); } } }
        public string WindowTitle { get { return _windowTitle; } set { if (value != _windowTitle) { _windowTitle = value; NotifyPropertyChanged(nameof(WindowTitle)); } } }

        /// <summary>
        /// The commands are plain properties with no change notification, so a command assigned
        /// after the view has bound is not seen.
        /// </summary>
        public ICommand BackCommand { get; set; }
        public ICommand ForwardCommand { get; set; }
        public ICommand RefreshCommand { get; set; }
        public ICommand CancelCommand { get; set; }
    }
}
