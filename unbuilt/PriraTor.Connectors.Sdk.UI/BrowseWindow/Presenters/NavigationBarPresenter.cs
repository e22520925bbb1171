using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;
using PriraTor.Connectors.Sdk.UI.Shared.Common.Presenters;
using PriraTor.Connectors.Sdk.UI.Shared.Common.ViewModels;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters
{
    /// <summary>
    /// Navigation Bar Presenter
    /// </summary>
    internal class NavigationBarPresenter : Presenter
    {
        /// <summary>
        /// Navigation Bar View Model
        /// </summary>
        public NavigationBarViewModel VM { get; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="event_manager"></param>
        public NavigationBarPresenter(PresenterEvents event_manager) : base(event_manager)
        {

            // Setup the view model
            VM = new();

            // Setup the Icon commands
            VM.ForwardCommand = new RelayCommand(ForwardCommandDelegate, ForwardPermittedDelegate);
            // Back and Forward get a can-execute predicate so the buttons grey out; Refresh, Sort
            // and Display are always enabled.
            VM.BackCommand = new RelayCommand(BackCommandDelegate, BackPermittedDelegate);
            VM.RefreshCommand = new RelayCommand(RefreshCommandDelegate);
            VM.SortSelectCommand = new RelayCommand(SortSelectCommandDelegate);
            VM.DisplaySelectCommand = new RelayCommand(DisplaySelectCommandDelegate);

            // Setup the Sort Options
            VM.SortOptions = Enum.GetValues(typeof(SortTypes))
                .Cast<SortTypes>()
                .Select(x => new ViewerOptionSort(x) { SetOptionCommand = new RelayCommand(p => VM.CurrentSortOption = x) })
                .ToList();

            // Setup the Display Options
            VM.DisplayOptions = Enum.GetValues(typeof(DisplayTypes))
                .Cast<DisplayTypes>()
                .Select(x => new ViewerOptionDisplay(x) { SetOptionCommand = new RelayCommand(p => VM.CurrentDisplayOption = x)})
                .ToList();

            // Setup the back and forward permissions
            PresenterEvents.BreadCrumbsBackPermitted.Subscribe(UpdateBackPermitted);
            // These only set the view model flags; the button state is refreshed from
            // VM_PropertyChanged when those flags change.
            PresenterEvents.BreadCrumbsForwardPermitted.Subscribe(UpdateForwardPermitted);

            // Subscribe to the view's events
            VM.PropertyChanged += VM_PropertyChanged;

            // Call the property update methods on init
            UpdateSortOption();
            // Runs once at startup so the initial sort and display choices are marked active and
            // published to the viewer before any user change.
            UpdateDisplayOption();

        }

        #region Event Subscription Handlers

        /// <summary>
        /// If the current Sort or Display options has a property that
        /// requires a refresh on the commands, refresh the commands here.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VM_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {

            // Sort and display changes return after republishing; permission changes only raise
            // CanExecuteChanged so WPF re-queries the predicates.
            switch (e.PropertyName)
            {
                case (nameof(NavigationBarViewModel.CurrentSortOption)):
                    UpdateSortOption();
                    return;
                case (nameof(NavigationBarViewModel.CurrentDisplayOption)):
                    UpdateDisplayOption();
                    return;
                // Without this the Back button keeps whatever enabled state WPF last asked for,
                // even after the flag changes.
                case (nameof(NavigationBarViewModel.NavigateBackPermitted)):
                    (VM.BackCommand as RelayCommand)?.RaiseCanExecuteChanged();
                    break;
                case (nameof(NavigationBarViewModel.NavigateForwardPermitted)):
                    (VM.ForwardCommand as RelayCommand)?.RaiseCanExecuteChanged();
                    break;
                default:
                    return;
            }

        }

        /// <summary>
        /// Update the current Sort Option
        /// </summary>
        private void UpdateSortOption()
        {

            // Deselect the non-selected Options
            foreach (var op in VM.SortOptions)
            {
                // Exactly one option ends up active, the one matching the current type; every
                // other option is cleared in the same pass.
                op.Active = VM.CurrentSortOption == op.Type;
            }

            // Submit the new sort option
            PresenterEvents.ViewerSort.PublishAsync(VM.CurrentSortOption);
        }

        /// <summary>
        /// Update the current Display Option
        /// </summary>
        private void UpdateDisplayOption()
        {

            // Deselect the non-selected Options
            foreach (var op in VM.DisplayOptions)
            {
                // Same single-active rule as the sort options, applied to the display options.
                op.Active = VM.CurrentDisplayOption == op.Type;
            }

            // Submit the new display option
            PresenterEvents.ViewerDisplay.PublishAsync(VM.CurrentDisplayOption);
        }

        /// <summary>
        /// If the viewer has changed, enable the back button.
        /// </summary>
        /// <param name="args"></param>
        public void UpdateBackPermitted(PubSubEventArgs<bool> args)
        {
            // Assigning the flag raises PropertyChanged, which in turn refreshes the Back
            // command's enabled state.
            VM.NavigateBackPermitted = args.Value;
        }

        #endregion

        #region CommandDelegates

        /// <summary>
        /// Back Command Delegate
        /// </summary>
        /// <param name="p"></param>
        public void BackCommandDelegate(object p)
        {
            // The navigation bar keeps no history itself; whoever handles NavigateBack does the
            // navigation.
            PresenterEvents.NavigateBack.PublishAsync(null);
        }

        /// <summary>
        /// Back Permitted Delegate
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public bool BackPermittedDelegate(object p)
        {
            // Read each time WPF re-queries the command, so it must stay in step with the flag set
            // by UpdateBackPermitted.
            return VM.NavigateBackPermitted;
        }

        /// <summary>
        /// When the viewer has navigated back, enable the forward button.
        /// </summary>
        /// <param name="args"></param>
        public void UpdateForwardPermitted(PubSubEventArgs<bool> args)
        {
            // Same path as UpdateBackPermitted: setting the flag leads to a refresh of the Forward
            // command.
            VM.NavigateForwardPermitted = args.Value;
        }

        /// <summary>
        /// Forward Command Delegate
        /// </summary>
        /// <param name="p"></param>
        public void ForwardCommandDelegate(object p)
        {
            PresenterEvents.NavigateForward.PublishAsync(null);
        }

        /// <summary>
        /// Forward Permitted Delegate
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public bool ForwardPermittedDelegate(object p)
        {
            return VM.NavigateForwardPermitted;
        }

        /// <summary>
        /// Navigate Refresh Command Delegate
        /// </summary>
        /// <param name="p"></param>
        public void RefreshCommandDelegate(object p)
        {
            // Published with no payload; the viewer re-requests data for its current item.
            PresenterEvents.NavigateRefresh.PublishAsync(null);
        }

        /// <summary>
        /// Sort Command Delegate
        /// </summary>
        /// <param name="p"></param>
        public void SortSelectCommandDelegate(object p)
        {
            // Only opens the menu; the choice arrives through the option's SetOptionCommand and
            // CurrentSortOption.
            VM.SortContextMenuOpen = true;
        }

        /// <summary>
        /// Display Command Delegate
        /// </summary>
        /// <param name="p"></param>
        public void DisplaySelectCommandDelegate(object p)
        {
            // Only opens the menu; the choice arrives through CurrentDisplayOption.
            VM.DisplayContextMenuOpen = true;
        }

        #endregion

    }
}
