/*
 * Supplies the state behind the browse window's navigation bar: back, forward and refresh
 * commands, the chosen sort and display modes, and the option items listed in the sort and display
 * menus. Each option item pairs an enum value with a readable label, which the GetNiceName
 * extensions produce when the item is constructed. Every settable state property raises a change
 * notification only when the stored value actually changes, so a binding that writes back the same
 * value triggers no refresh.
 */
using System.Collections.Generic;
using PriraTor.Connectors.Sdk.UI.Shared.Common.ViewModels;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels
{
	internal static class NavigationExtensions
	{
		/// <summary>
		/// Maps a sort mode to its menu label, so SortTypes.ById gives "Sort by Id". Any value not
		/// listed, such as an integer cast to the enum, yields an empty string instead of throwing.
		/// </summary>
		public static string GetNiceName(this SortTypes mode)
	    {
		    switch (mode)
		    {
			    case SortTypes.None:
				    return "No Sorting";
			    case SortTypes.ByType:
				    return "Sort by Type";
			    case SortTypes.ByName:
					return "Sort by Name";
			    case SortTypes.ById:
				    return "Sort by Id";
			    default:
				    return "";
		    }
	    }
		
		public static string GetNiceName(this DisplayTypes mode)
	    {
		    switch (mode)
		    {
			    case DisplayTypes.Tiles:
				    return "Tiles";
			    case DisplayTypes.List:
				    return "List";
			    default:
				    return "";
		    }
	    }
	}

	/// <summary>
	/// Base for one menu entry. Name is the label shown, Type is the enum value the entry stands
	/// for, and SetOptionCommand is the command bound to it.
	/// </summary>
	public abstract class ViewerOptionBase<TObject> : ObservableObject
	{
		public string Name { get; set; }

		public TObject Type { get; set; }

		public System.Windows.Input.ICommand SetOptionCommand { get; set; }
	}

	public abstract class ViewerOptionSelected<TObject> : ViewerOptionBase<TObject>
	{
		private bool _active;
		public bool Active
		{
			get => _active;
			set
			{
				// Skipping an equal value keeps the view from being told about a change that did
				// not happen.
				if(value == _active) return;
				_active = value;
				NotifyPropertyChanged();
			}
		}

		public ViewerOptionSelected(TObject sort_type)
		{
			Type = sort_type;
		}
	}

	public class ViewerOptionSort : ViewerOptionSelected<SortTypes>
	{
		public ViewerOptionSort(SortTypes sort_type) : base(sort_type)
		{
			// The label is computed once, here. Changing Type later does not update Name.
			Name = sort_type.GetNiceName();
		}
	}

	public class ViewerOptionDisplay : ViewerOptionSelected<DisplayTypes>
	{
		public ViewerOptionDisplay(DisplayTypes display_type) : base(display_type)
		{
			Name = display_type.GetNiceName();
		}
	}

	public class NavigationBarViewModel : ObservableObject
	{
	    public System.Windows.Input.ICommand BackCommand { get; set; }
	    public System.Windows.Input.ICommand ForwardCommand { get; set; }
	    public System.Windows.Input.ICommand RefreshCommand { get; set; }

		public System.Windows.Input.ICommand SortSelectCommand { get; set; }
		public System.Windows.Input.ICommand DisplaySelectCommand { get; set; }

	    private SortTypes _currentSortOption;
	    public SortTypes CurrentSortOption
	    {
		    get => _currentSortOption;
			set
			{
				if(value == _currentSortOption) return;
				_currentSortOption = value;
				NotifyPropertyChanged();
			}
	    }

	    /// <summary>
	    /// This class never fills SortOptions or DisplayOptions, so they stay null until a caller
	    /// assigns them. The Active flag on their items is set separately from CurrentSortOption
	    /// and CurrentDisplayOption, and nothing here keeps the two in step.
	    /// </summary>
	    public IList<ViewerOptionSort> SortOptions { get; set; }


	    private DisplayTypes _currentDisplayOption;
	    public DisplayTypes CurrentDisplayOption
	    {
		    get => _currentDisplayOption;
			set
			{
				if(value == _currentDisplayOption) return;
				_currentDisplayOption = value;
				NotifyPropertyChanged();
			}
	    }

		public IList<ViewerOptionDisplay> DisplayOptions { get; set; }


		private bool _sortContextMenuOpen;
		public bool SortContextMenuOpen
	    {
		    get => _sortContextMenuOpen;
			set
			{
				if(value == _sortContextMenuOpen) return;
				_sortContextMenuOpen = value;
				NotifyPropertyChanged();
			}
	    }

		private bool _displayContextMenuOpen;
		public bool DisplayContextMenuOpen
	    {
		    get => _displayContextMenuOpen;
			set
			{
				if(value == _displayContextMenuOpen) return;
				_displayContextMenuOpen = value;
				NotifyPropertyChanged();
			}
	    }
		
		private bool _navigateBackPermitted;
		public bool NavigateBackPermitted
	    {
		    get => _navigateBackPermitted;
			set
			{
				if(value == _navigateBackPermitted) return;
				_navigateBackPermitted = value;
				NotifyPropertyChanged();
			}
	    }

	    private bool _navigateForwardPermitted;
		public bool NavigateForwardPermitted
	    {
		    get => _navigateForwardPermitted;
			set
			{
				if(value == _navigateForwardPermitted) return;
				_navigateForwardPermitted = value;
				NotifyPropertyChanged();
			}
	    }

		/// <summary>
		/// Starts out sorted by type and shown as tiles.
		/// </summary>
		public NavigationBarViewModel()
		{
			CurrentSortOption    = SortTypes.ByType;
			CurrentDisplayOption = DisplayTypes.Tiles;
		}
	}
}
