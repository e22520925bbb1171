/*
 * Holds the browse window's busy flag and title, each raising a change notification only when the
 * new value differs. It also carries back, forward, refresh and cancel commands that other code
 * assigns.
 */
using System.Windows.Input;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Integrations.UI.Wpf.BrowseWindow.ViewModels
{
    public class BrowseWindowViewModel : ObservableObject
    {
        /// <summary>
        /// Because of the equality check, setting the same value twice raises one notification at
        /// most.
        /// </summary>
        public bool IsBusy { get { return _isBusy; } set { if (value != _isBusy) { _isBusy = value; NotifyPropertyChanged(nameof(IsBusy)); } } }
        public string WindowTitle { get { return _windowTitle; } set { if (value != _windowTitle) { _windowTitle = value; NotifyPropertyChanged(nameof(WindowTitle)); } } }

        public ICommand BackCommand { get; set; }
        public ICommand ForwardCommand { get; set; }
        public ICommand RefreshCommand { get; set; }
        public ICommand CancelCommand { get; set; } 

        // Member variables
        private bool _isBusy;
        private string _windowTitle;
    }
}
