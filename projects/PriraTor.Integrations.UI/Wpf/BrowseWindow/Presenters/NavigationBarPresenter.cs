/*
 * Builds the navigation bar's commands and option lists and turns view-model changes into events.
 * A new sort or display option refreshes the active marks and publishes ViewerSort or
 * ViewerDisplay. Breadcrumb permissions arriving on BreadCrumbsBackPermitted and
 * BreadCrumbsForwardPermitted are stored on the view model and make the back and forward commands
 * re-evaluate. Back, forward and refresh only publish navigation requests, and the sort and
 * display buttons only open their menus.
 */
using System.ComponentModel;
using System.Linq;
using PriraTor.Integrations.UI.BrowseWindow.ViewModels;
using PriraTor.Integrations.UI.Wpf.BrowseWindow.ViewModels;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Integrations.UI.Wpf.BrowseWindow.Presenters
{
    /// <summary>
    /// Back, forward and refresh, and the sort and display menus: a choice is marked active and published to the
    /// viewer; back and forward are enabled as the breadcrumbs permit.
    /// </summary>
    internal class NavigationBarPresenter : Presenter
    {
        public NavigationBarPresenter(PresenterEvents event_manager) : base(event_manager)
        {
            // The can-execute checks of back and forward read the permitted flags each time they
            // are asked, which is why a change to those flags raises CanExecuteChanged in the
            // handler below.
            VM = new NavigationBarViewModel
            {
                BackCommand = new DelegateCommand(() => PresenterEvents.NavigateBack.PublishAsync(), () => VM!.NavigateBackPermitted),
                ForwardCommand = new DelegateCommand(() => PresenterEvents.NavigateForward.PublishAsync(), () => VM!.NavigateForwardPermitted),
                RefreshCommand = new DelegateCommand(() => PresenterEvents.NavigateRefresh.PublishAsync()),
                SortSelectCommand = new DelegateCommand(() => VM!.SortContextMenuOpen = true),
                DisplaySelectCommand = new DelegateCommand(() => VM!.DisplayContextMenuOpen = true),
            };
            // Each option's command only sets the current option; marking it active and publishing
            // it follow from the change notification.
            VM.SortOptions = new[] { SortTypes.None, SortTypes.Type, SortTypes.Name, SortTypes.Id }
                .Select(x => new ViewerOptionSort(x) { SetOptionCommand = new DelegateCommand(() => VM.CurrentSortOption = x) })
                .ToList();
            VM.DisplayOptions = new[] { DisplayTypes.Tiles, DisplayTypes.List }
                .Select(x => new ViewerOptionDisplay(x) { SetOptionCommand = new DelegateCommand(() => VM.CurrentDisplayOption = x) })
                .ToList();

            PresenterEvents.BreadCrumbsBackPermitted.Subscribe(permitted => VM.NavigateBackPermitted = permitted);
            PresenterEvents.BreadCrumbsForwardPermitted.Subscribe(permitted => VM.NavigateForwardPermitted = permitted);

            VM.PropertyChanged += VM_PropertyChanged;

            // The current options get no change notification from their initial values, so these
            // calls mark them and publish them once, and the viewer starts with the same sort and
            // display that the bar shows.
            UpdateSortOption();
            UpdateDisplayOption();
        }

        public NavigationBarViewModel VM { get; }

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
                // A permission change alone does not re-query the command; without
                // RaiseCanExecuteChanged the button would keep its old enabled state.
                case nameof(NavigationBarViewModel.NavigateBackPermitted):
                    (VM.BackCommand as DelegateCommand)?.RaiseCanExecuteChanged();
                    break;
                case nameof(NavigationBarViewModel.NavigateForwardPermitted):
                    (VM.ForwardCommand as DelegateCommand)?.RaiseCanExecuteChanged();
                    break;
            }
        }

        private void UpdateSortOption()
        {
            // With SortTypes.Name current, only the Name option becomes active and the other three
            // are cleared; a value outside the list leaves none active.
            foreach (var option in VM.SortOptions)
                option.Active = VM.CurrentSortOption == option.Type;

            PresenterEvents.ViewerSort.PublishAsync(VM.CurrentSortOption);
        }

        private void UpdateDisplayOption()
        {
            foreach (var option in VM.DisplayOptions)
                option.Active = VM.CurrentDisplayOption == option.Type;

            PresenterEvents.ViewerDisplay.PublishAsync(VM.CurrentDisplayOption);
        }
    }
}
