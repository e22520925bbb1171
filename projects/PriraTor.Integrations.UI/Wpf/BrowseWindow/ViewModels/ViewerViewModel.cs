/*
 * State for the item viewer. It holds the current items and their sorted view, the parent being
 * shown, the selected item, the display and sort choices, the submit button's caption and enabled
 * flag, and two context menus with their open flags. Most properties raise a change notification
 * only when the new value differs, by reference or by value, so bound controls refresh only on
 * real changes. The commands are plain properties filled in by other code.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Data;
using System.Windows.Input;
using PriraTor.Integrations.UI.BrowseWindow.ViewModels;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Integrations.UI.Wpf.BrowseWindow.ViewModels
{
    public class ViewerViewModel : ObservableObject
    {
        /// <summary>
        /// Captions for the submit button: SELECT_ITEM is the starting caption set in the
        /// constructor, and SELECT_CURRENT_FOLDER is the alternative caption.
        /// </summary>
        public const string SELECT_ITEM           = "Select Item";
        public const string SELECT_CURRENT_FOLDER = "Select Current Folder";

        /// <summary>
        /// Replacing the view object notifies bindings; changes inside the same view raise nothing
        /// from this property.
        /// </summary>
        public ListCollectionView SortedItems { get { return _sortedItems; } set { if (value != _sortedItems) { _sortedItems = value; NotifyPropertyChanged(nameof(SortedItems)); } } }

        /// <summary>
        /// The list is compared by reference, so changing the existing list raises no notification;
        /// assign a new list to refresh bindings.
        /// </summary>
        public List<IViewerItem> CurrentItems { get { return _currentItems; } set { if (value != _currentItems) { _currentItems = value; NotifyPropertyChanged(nameof(CurrentItems)); } } }
        /// <summary>
        /// Unlike its neighbours, this setter always stores the value and never raises a change
        /// notification, so bindings to CurrentItem do not update when it changes.
        /// </summary>
        public IViewerItem CurrentItem { get { return _currentItem; } set { _currentItem = value; } }
        public IViewerItem CurrentParent { get { return _currentParent; } set { if (value != _currentParent) { _currentParent = value; NotifyPropertyChanged(nameof(CurrentParent)); } } }
        /// <summary>
        /// SelectedItem is kept separate from CurrentItem, and each has its own setter behaviour.
        /// </summary>
        public IViewerItem SelectedItem { get { return _selectedItem; } set { if (value != _selectedItem) { _selectedItem = value; NotifyPropertyChanged(nameof(SelectedItem)); } } }

        public DisplayTypes CurrentDisplayOption { get { return _currentDisplayOption; } set { if (value != _currentDisplayOption) { _currentDisplayOption = value; NotifyPropertyChanged(nameof(CurrentDisplayOption)); } } }

        public SortTypes CurrentSortOption { get { return _currentSortOption; } set { if (value != _currentSortOption) { _currentSortOption = value; NotifyPropertyChanged(nameof(CurrentSortOption)); } } }
        /// <summary>
        /// The sorter is stored next to CurrentSortOption; this class does not apply it to
        /// SortedItems.
        /// </summary>
        public IComparer ItemSorter { get { return _itemSorter; } set { if (value != _itemSorter) { _itemSorter = value; NotifyPropertyChanged(nameof(ItemSorter)); } } }

        /// <summary>
        /// The enabled flag and the caption are independent; changing one never changes the other.
        /// </summary>
        public bool SubmitPermitted { get { return _submitPermitted; } set { if (value != _submitPermitted) { _submitPermitted = value; NotifyPropertyChanged(nameof(SubmitPermitted)); } } }
        public string SubmitCaption { get { return _submitCaption; } set { if (value != _submitCaption) { _submitCaption = value; NotifyPropertyChanged(nameof(SubmitCaption)); } } }

        /// <summary>
        /// There are two separate menus, each with its own item list and open flag: one for the
        /// viewer as a whole and one for an individual item.
        /// </summary>
        public List<IViewerContextMenuViewModel> ViewerContextMenuItems { get { return _viewerContextMenuItems; } set { if (value != _viewerContextMenuItems) { _viewerContextMenuItems = value; NotifyPropertyChanged(nameof(ViewerContextMenuItems)); } } }
        public bool ViewerContextMenuOpen { get { return _viewerContextMenuOpen; } set { if (value != _viewerContextMenuOpen) { _viewerContextMenuOpen = value; NotifyPropertyChanged(nameof(ViewerContextMenuOpen)); } } }

        public List<IViewerContextMenuViewModel> ViewerItemContextMenuItems { get { return _viewerItemContextMenuItems; } set { if (value != _viewerItemContextMenuItems) { _viewerItemContextMenuItems = value; NotifyPropertyChanged(nameof(ViewerItemContextMenuItems)); } } }
        public bool ViewerItemContextMenuOpen { get { return _viewerItemContextMenuOpen; } set { if (value != _viewerItemContextMenuOpen) { _viewerItemContextMenuOpen = value; NotifyPropertyChanged(nameof(ViewerItemContextMenuOpen)); } } }

        /// <summary>
        /// All commands are plain auto-properties, so replacing one raises no change notification.
        /// </summary>
        public ICommand OkCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        public ICommand DownCommand { get; set; }
        public ICommand DownOrOkCommand { get; set; }
        public ICommand ViewerContextMenuCommand { get; set; }
        public ICommand ViewerItemContextMenuCommand { get; set; }

        /// <summary>
        /// CurrentItems is already null, so this assignment raises no notification. SubmitCaption
        /// changes from null to SELECT_ITEM and does notify. SubmitPermitted starts false.
        /// </summary>
        public ViewerViewModel()
        {
            CurrentItems = null;
            SubmitCaption = SELECT_ITEM;
        }

        // Member variables
        private ListCollectionView _sortedItems;

        private List<IViewerItem> _currentItems;
        private IViewerItem _currentItem;
        private IViewerItem _currentParent;
        private IViewerItem _selectedItem;

        private DisplayTypes _currentDisplayOption;

        private SortTypes _currentSortOption;
        private IComparer _itemSorter;

        private bool _submitPermitted;
        private string _submitCaption;

        private List<IViewerContextMenuViewModel> _viewerContextMenuItems;
        private bool _viewerContextMenuOpen;
        private List<IViewerContextMenuViewModel> _viewerItemContextMenuItems;
        private bool _viewerItemContextMenuOpen;
    }
}
