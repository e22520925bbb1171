/*
 * Holds the bindable state of the item viewer: the current items and a sorted view of them, the
 * selection, the display and sort options, an item comparer, two context menus with their open
 * flags, and the commands that its owner assigns. Most setters compare the new value with the old
 * one and raise change notification only when they differ. Lists and views therefore notify when a
 * new instance is assigned, not when the contents of an existing one change. PermittedSelection is
 * fixed at construction.
 */
using PriraTor.Connectors.Sdk.UI.Shared.Common;
using PriraTor.Connectors.Sdk.UI.Shared.Common.ViewModels;
using System;
using System.Collections.Generic;
using System.Windows.Data;
using System.Windows.Input;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels
{
	internal class ViewerViewModel<SelectEnum> : ObservableObject where SelectEnum : Enum
	{
		private ListCollectionView _sortedItems;
		public ListCollectionView SortedItems
		{
			get { return _sortedItems; }
			set
			{
				// ListCollectionView is a reference type without its own equality operator, so
				// this is a reference check, and assigning the same view again raises nothing.
				if (value != _sortedItems)
				{
					_sortedItems = value;
					NotifyPropertyChanged("SortedItems");
				}
			}
		}

		private List<IBrowseObjectBase> _currentItems;
		public List<IBrowseObjectBase> CurrentItems
		{
			get { return _currentItems; }
			set
			{
				// This is also a reference check: adding to or removing from the current list
				// raises no notification, and only assigning a different list instance does.
				if (value != _currentItems)
				{
					_currentItems = value;
					NotifyPropertyChanged("CurrentItems");
				}
			}
		}

		private IBrowseObjectBase _currentItem;
		public IBrowseObjectBase CurrentItem
		{
			get { return _currentItem; }
			set { _currentItem = value; }
		}
		
		private IBrowseObjectBase _selectedItem;
		public IBrowseObjectBase SelectedItem
		{
			get { return _selectedItem; }
			set
			{
				if (value != _selectedItem)
				{
					_selectedItem = value;
					NotifyPropertyChanged("SelectedItem");
				}
			}
		}

		/// <summary>
		/// It has no setter, so only the constructor gives it a value, and nothing in this class
		/// reads it.
		/// </summary>
		internal SelectEnum PermittedSelection { get; }

		public BreadCrumbsViewModel BreadCrumbs { get; set; }

		private DisplayTypes _currentDisplayOption;
		public DisplayTypes CurrentDisplayOption
		{
			get { return _currentDisplayOption; }
			set
			{
				if (value != _currentDisplayOption)
				{
					_currentDisplayOption = value;
					NotifyPropertyChanged("CurrentDisplayOption");
				}
			}
		}

		private SortTypes _currentSortOption;
		public SortTypes CurrentSortOption
		{
			get { return _currentSortOption; }
			set
			{
				if (value != _currentSortOption)
				{
					_currentSortOption = value;
					NotifyPropertyChanged("CurrentSortOption");
				}
			}
		}

		private System.Collections.IComparer _itemSorter;
		public System.Collections.IComparer ItemSorter
		{
			get { return _itemSorter; }
			set
			{
				if (value != _itemSorter)
				{
					_itemSorter = value;
					NotifyPropertyChanged("ItemSorter");
				}
			}
		}

		/// <summary>
		/// It starts false, so submitting stays off until something sets it to true.
		/// </summary>
		private bool _submitPermitted = false;
		public bool SubmitPermitted
		{
			get { return _submitPermitted; }
			set
			{
				if (value != _submitPermitted)
				{
					_submitPermitted = value;
					NotifyPropertyChanged("SubmitPermitted");
				}
			}
		}

		private List<ViewerContextMenuViewModel> _viewerContextMenuItems;
		public List<ViewerContextMenuViewModel> ViewerContextMenuItems
		{
			get { return _viewerContextMenuItems; }
			set
			{
				if (value != _viewerContextMenuItems)
				{
					_viewerContextMenuItems = value;
					NotifyPropertyChanged("ViewerContextMenuItems");
				}
			}
		}

		private bool _viewerContextMenuOpen;
		public bool ViewerContextMenuOpen
		{
			get { return _viewerContextMenuOpen; }
			set
			{
				if (value != _viewerContextMenuOpen)
				{
					_viewerContextMenuOpen = value;
					NotifyPropertyChanged("ViewerContextMenuOpen");
				}
			}
		}

		/// <summary>
		/// It is kept apart from ViewerContextMenuItems, so the viewer-level and item-level menus
		/// can hold different entries and be opened independently.
		/// </summary>
		private List<ViewerContextMenuViewModel> _viewerItemContextMenuItems;
		public List<ViewerContextMenuViewModel> ViewerItemContextMenuItems
		{
			get { return _viewerItemContextMenuItems; }
			set
			{
				if (value != _viewerItemContextMenuItems)
				{
					_viewerItemContextMenuItems = value;
					NotifyPropertyChanged("ViewerItemContextMenuItems");
				}
			}
		}

		private bool _viewerItemContextMenuOpen;
		public bool ViewerItemContextMenuOpen
		{
			get { return _viewerItemContextMenuOpen; }
			set
			{
				if (value != _viewerItemContextMenuOpen)
				{
					_viewerItemContextMenuOpen = value;
					NotifyPropertyChanged("ViewerItemContextMenuOpen");
				}
			}
		}

		/// <summary>
		/// These commands stay null until the owner assigns them, because none is created here.
		/// </summary>
		public ICommand OkCommand { get; set; }

		public ICommand CancelCommand { get; set; }

		public ICommand DownCommand { get; set; }

		public ICommand DownOrOkCommand { get; set; }

		public ICommand ViewerContextMenuCommand { get; set; }

		public ICommand ViewerItemContextMenuCommand { get; set; }

		public ICommand DeleteCommand { get; set; }

		public ICommand RenameCommand { get; set; }

		

		public ViewerViewModel(SelectEnum selection_type) : base()
		{
			PermittedSelection = selection_type;
			// The backing field is already null at this point, so the setter's null != null check
			// fails and this assignment raises no notification.
			CurrentItems = null;
		}
	}
}
