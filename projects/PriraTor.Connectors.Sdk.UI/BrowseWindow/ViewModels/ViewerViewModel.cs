/*
 * Holds what a browse window's item pane binds to: the current parent's items and a sorted view
 * over them, the selection, the display and sort options, the submit button's state and caption,
 * and two context menus with their open flags. Every property except CurrentItem and the commands
 * raises a change notification only when its value differs, so writing the same value again
 * updates nothing. The commands are assigned from outside as plain properties.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Data;
using System.Windows.Input;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels
{
    /// <summary>
    /// The item list (bound through its sorted view), its menus and the submit and cancel buttons.
    /// </summary>
    public class ViewerViewModel : ObservableObject
    {
        /// <summary>
        /// These are the two captions the submit button shows; SubmitCaption starts as SELECT_ITEM.
        /// </summary>
        public const string SELECT_ITEM = "Select Item";
        public const string SELECT_CURRENT_FOLDER = "Select Current Folder";

        private ListCollectionView _sortedItems;
        private List<IViewerItem> _currentItems;
        private IViewerItem _currentParent;
        private IViewerItem _selectedItem;
        private DisplayTypes _currentDisplayOption;
        private SortTypes _currentSortOption;
        /// <summary>
        /// A comparer notifies by reference, so a changed comparer must be a new instance for
        /// listeners to see the change.
        /// </summary>
        private IComparer _itemSorter;
        private bool _submitPermitted;
        private string _submitCaption = SELECT_ITEM;
        private List<ViewerContextMenuViewModel> _viewerContextMenuItems;
        private bool _viewerContextMenuOpen;
        private List<ViewerContextMenuViewModel> _viewerItemContextMenuItems;
        private bool _viewerItemContextMenuOpen;

        public ListCollectionView SortedItems { get { return _sortedItems; } set { if (value != _sortedItems) { _sortedItems = value; NotifyPropertyChanged(nameof(SortedItems)); } } }
        /// <summary>
        /// Lists compare by reference here: adding to the current list raises nothing, so a new
        /// list must be assigned.
        /// </summary>
        public List<IViewerItem> CurrentItems { get { return _currentItems; } set { if (value != _currentItems) { _currentItems = value; NotifyPropertyChanged(nameof(CurrentItems)); } } }
        /// <summary>
        /// Unlike its neighbours, CurrentItem raises no change notification when written.
        /// </summary>
        public IViewerItem CurrentItem { get; set; }
        public IViewerItem CurrentParent { get { return _currentParent; } set { if (value != _currentParent) { _currentParent = value; NotifyPropertyChanged(nameof(CurrentParent)); } } }
        public IViewerItem SelectedItem { get { return _selectedItem; } set { if (value != _selectedItem) { _selectedItem = value; NotifyPropertyChanged(nameof(SelectedItem)); } } }
        public DisplayTypes CurrentDisplayOption { get { return _currentDisplayOption; } set { if (value != _currentDisplayOption) { _currentDisplayOption = value; NotifyPropertyChanged(nameof(CurrentDisplayOption)); } } }
        public SortTypes CurrentSortOption { get { return _currentSortOption; } set { if (value != _currentSortOption) { _currentSortOption = value; NotifyPropertyChanged(nameof(CurrentSortOption)); } } }
        public IComparer ItemSorter { get { return _itemSorter; } set { if (value != _itemSorter) { _itemSorter = value; NotifyPropertyChanged(nameof(ItemSorter)); } } }
        public bool SubmitPermitted { get { return _submitPermitted; } set { if (value != _submitPermitted) { _submitPermitted = value; NotifyPropertyChanged(nameof(SubmitPermitted)); } } }
        /// <summary>
        /// Strings compare by value, so setting the same caption text again raises no notification.
        /// </summary>
        public string SubmitCaption { get { return _submitCaption; } set { if (value != _submitCaption) { _submitCaption = value; NotifyPropertyChanged(nameof(SubmitCaption)); } } }
        public List<ViewerContextMenuViewModel> ViewerContextMenuItems { get { return _viewerContextMenuItems; } set { if (value != _viewerContextMenuItems) { _viewerContextMenuItems = value; NotifyPropertyChanged(nameof(ViewerContextMenuItems)); } } }
        public bool ViewerContextMenuOpen { get { return _viewerContextMenuOpen; } set { if (value != _viewerContextMenuOpen) { _viewerContextMenuOpen = value; NotifyPropertyChanged(nameof(ViewerContextMenuOpen)); } } }
        public List<ViewerContextMenuViewModel> ViewerItemContextMenuItems { get { return _viewerItemContextMenuItems; } set { if (value != _viewerItemContextMenuItems) { _viewerItemContextMenuItems = value; NotifyPropertyChanged(nameof(ViewerItemContextMenuItems)); } } }
        public bool ViewerItemContextMenuOpen { get { return _viewerItemContextMenuOpen; } set { if (value != _viewerItemContextMenuOpen) { _viewerItemContextMenuOpen = value; NotifyPropertyChanged(nameof(ViewerItemContextMenuOpen)); } } }

        /// <summary>
        /// The commands are set from outside and raise no notification when replaced.
        /// </summary>
        public ICommand OkCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        public ICommand DownCommand { get; set; }
        public ICommand DownOrOkCommand { get; set; }
        public ICommand ViewerContextMenuCommand { get; set; }
        public ICommand ViewerItemContextMenuCommand { get; set; }
    }
}
