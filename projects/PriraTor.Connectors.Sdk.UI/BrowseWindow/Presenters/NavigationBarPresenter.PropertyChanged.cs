using System.ComponentModel;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters
{
    public partial class NavigationBarPresenter
    {
        /// <summary>
        /// A new sort or display choice is marked and published; a change of the back or forward flag makes the
        /// buttons ask their commands again.
        /// </summary>
        private void VM_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(NavigationBarViewModel.CurrentSortOption):
                    UpdateSortOption();
                    break;
                case nameof(NavigationBarViewModel.CurrentDisplayOption):
                    UpdateDisplayOption();
                    break;
                case nameof(NavigationBarViewModel.NavigateBackPermitted):
                    (VM.BackCommand as DelegateCommand)?.RaiseCanExecuteChanged();
                    break;
                case nameof(NavigationBarViewModel.NavigateForwardPermitted):
                    (VM.ForwardCommand as DelegateCommand)?.RaiseCanExecuteChanged();
                    break;
            }
        }
    }
}
