/*
 * Presents the navigation bar. Back, forward and refresh publish navigation events, while the sort
 * and display menus offer one option per SortTypes or DisplayTypes value. Back and forward can
 * execute only while the flags set by the BreadCrumbs permitted events are true. The constructor
 * subscribes to those events and hooks PropertyChanged. It then marks the active options and
 * publishes the current sort and display choices.
 */
using System;
using System.Linq;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters
{
    public partial class NavigationBarPresenter : Presenter
    {
        public NavigationBarPresenter(PresenterEvents event_manager) : base(event_manager)
        {
            VM = new NavigationBarViewModel
            {
                ForwardCommand = new DelegateCommand(ForwardCommand, ForwardPermitted),
                BackCommand = new DelegateCommand(BackCommand, BackPermitted),
                RefreshCommand = new DelegateCommand(RefreshCommand),
                SortSelectCommand = new DelegateCommand(SortSelectCommand),
                DisplaySelectCommand = new DelegateCommand(DisplaySelectCommand),

                SortOptions = Enum.GetValues(typeof(SortTypes)).Cast<SortTypes>().Select(x => new ViewerOptionSort(x)
                {
                    SetOptionCommand = new DelegateCommand(() =>
                    {
                        // The lambda captures its own x, so each option's command sets exactly
                        // that enum value.
                        VM.CurrentSortOption = x;
                    })
                }).ToList(),

                DisplayOptions = Enum.GetValues(typeof(DisplayTypes)).Cast<DisplayTypes>().Select(x => new ViewerOptionDisplay(x)
                {
                    SetOptionCommand = new DelegateCommand(() =>
                    {
                        VM.CurrentDisplayOption = x;
                    })
                }).ToList()
            };

            // Subscribe to back/fwd controls availability event
            PresenterEvents.BreadCrumbsBackPermitted.Subscribe(UpdateBackPermitted);
            PresenterEvents.BreadCrumbsForwardPermitted.Subscribe(UpdateForwardPermitted);

            VM.PropertyChanged += VM_PropertyChanged;

            // Runs once the view model is complete, so the first published sort and display values
            // match the options marked active.
            UpdateSortOption();
            UpdateDisplayOption();
        }

        private void UpdateSortOption()
        {
            foreach (ViewerOptionSort option in VM.SortOptions)
            {
                // Only the option whose Type equals the current choice becomes active; every other
                // option is cleared.
                option.Active = (VM.CurrentSortOption == option.Type);
            }

            PresenterEvents.ViewerSort.PublishAsync(VM.CurrentSortOption);
        }

        private void UpdateDisplayOption()
        {
            foreach (ViewerOptionDisplay option in VM.DisplayOptions)
            {
                option.Active = (VM.CurrentDisplayOption == option.Type);
            }

            PresenterEvents.ViewerDisplay.PublishAsync(VM.CurrentDisplayOption);
        }

        public void UpdateBackPermitted(bool permitted)
        {
            VM.NavigateBackPermitted = permitted;
        }

        public void BackCommand()
        {
            PresenterEvents.NavigateBack.PublishAsync();
        }

        /// <summary>
        /// CanExecute for BackCommand; it returns the flag last set by UpdateBackPermitted.
        /// </summary>
        public bool BackPermitted()
        {
            return VM.NavigateBackPermitted;
        }

        public void UpdateForwardPermitted(bool permitted)
        {
            VM.NavigateForwardPermitted = permitted;
        }

        public void ForwardCommand()
        {
            PresenterEvents.NavigateForward.PublishAsync();
        }

        public bool ForwardPermitted()
        {
            return VM.NavigateForwardPermitted;
        }

        public void RefreshCommand()
        {
            PresenterEvents.NavigateRefresh.PublishAsync();
        }

        /// <summary>
        /// Only opens the sort menu; the choice itself is made by an option's SetOptionCommand.
        /// </summary>
        public void SortSelectCommand()
        {
            VM.SortContextMenuOpen = true;
        }

        public void DisplaySelectCommand()
        {
            VM.DisplayContextMenuOpen = true;
        }

        public NavigationBarViewModel VM { get; }
    }
}
