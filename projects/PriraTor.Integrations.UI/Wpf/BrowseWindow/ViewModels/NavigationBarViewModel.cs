/*
 * View model behind the navigation bar, plus extension methods that turn sort and display enum
 * values into menu labels. The bar holds navigation, sort and display commands, the current sort
 * and display choices with their option lists, the open state of two context menus, and whether
 * back and forward are allowed. Its scalar properties notify only on a real change.
 * ViewerOptionSort and ViewerOptionDisplay take their Name from GetNiceName.
 */
using System.Collections.Generic;
using System.Windows.Input;
using PriraTor.Integrations.UI.BrowseWindow.ViewModels;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Integrations.UI.Wpf.BrowseWindow.ViewModels
{
    public class NavigationBarViewModel : ObservableObject
    {
        public ICommand BackCommand { get; set; }
        public ICommand ForwardCommand { get; set; }
        public ICommand RefreshCommand { get; set; }

        public ICommand SortSelectCommand { get; set; }
        public ICommand DisplaySelectCommand { get; set; }

        public SortTypes CurrentSortOption { get { return _currentSortOption; } set { if (value != _currentSortOption) { _currentSortOption = value; NotifyPropertyChanged(nameof(CurrentSortOption)); } } }
        /// <summary>
        /// The option lists are plain auto-properties, so assigning a new list raises no change
        /// notification.
        /// </summary>
        public IList<ViewerOptionSort> SortOptions { get; set; }
        public DisplayTypes CurrentDisplayOption { get { return _currentDisplayOption; } set { if (value != _currentDisplayOption) { _currentDisplayOption = value; NotifyPropertyChanged(nameof(CurrentDisplayOption)); } } }
        public IList<ViewerOptionDisplay> DisplayOptions { get; set; }

        /// <summary>
        /// The two menus have separate open flags, so each can be opened or closed on its own.
        /// </summary>
        public bool SortContextMenuOpen { get { return _sortContextMenuOpen; } set { if (value != _sortContextMenuOpen) { _sortContextMenuOpen = value; NotifyPropertyChanged(nameof(SortContextMenuOpen)); } } }
        public bool DisplayContextMenuOpen { get { return _displayContextMenuOpen; } set { if (value != _displayContextMenuOpen) { _displayContextMenuOpen = value; NotifyPropertyChanged(nameof(DisplayContextMenuOpen)); } } }

        /// <summary>
        /// These flags are kept apart from the commands; nothing in this class ties them to
        /// BackCommand or ForwardCommand.
        /// </summary>
        public bool NavigateBackPermitted { get { return _navigateBackPermitted; } set { if (value != _navigateBackPermitted) { _navigateBackPermitted = value; NotifyPropertyChanged(nameof(NavigateBackPermitted)); } } }
        public bool NavigateForwardPermitted { get { return _navigateForwardPermitted; } set { if (value != _navigateForwardPermitted) { _navigateForwardPermitted = value; NotifyPropertyChanged(nameof(NavigateForwardPermitted)); } } }

        /// <summary>
        /// The starting choices are sort by type and tiles display; each setter notifies only if
        /// the enum default differs from these.
        /// </summary>
        public NavigationBarViewModel() { CurrentSortOption = SortTypes.Type; CurrentDisplayOption = DisplayTypes.Tiles; }

        // Member variables
        private SortTypes _currentSortOption;
        private DisplayTypes _currentDisplayOption;

        private bool _sortContextMenuOpen;
        private bool _displayContextMenuOpen;

        private bool _navigateBackPermitted;
        private bool _navigateForwardPermitted;
    }

    /// <summary>
    /// Turns enum values into the labels used by the sort and display options.
    /// </summary>
    internal static class NavigationExtensions
    {
        /// <summary>
        /// Maps each of the four known sort values to a label, for example SortTypes.Name to "Sort
        /// by Name".
        /// </summary>
        public static string GetNiceName(this SortTypes mode)
        {
            switch (mode)
            {
                case SortTypes.None:
                    return "No Sorting";
                case SortTypes.Type:
                    return "Sort by Type";
                case SortTypes.Name:
                    return "Sort by Name";
                case SortTypes.Id:
                    return "Sort by Id";
            }
            // Any other value, such as an integer cast to SortTypes, yields an empty label instead
            // of an exception.
            return string.Empty;
        }

        public static string GetNiceName(this DisplayTypes mode)
        {
            switch (mode)
            {
                case DisplayTypes.Tiles:
                    return "Tiles";
                case DisplayTypes.List:
                    return "List";
            }
            // Display values fall back the same way; only Tiles and List have labels.
            return string.Empty;
        }
    }
}
