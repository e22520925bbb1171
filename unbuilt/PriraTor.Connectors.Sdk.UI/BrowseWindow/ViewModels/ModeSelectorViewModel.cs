/*
 * Holds the state for a row of mode buttons, each wrapping one root viewer item, plus the mode
 * currently selected among them. Button names are copied from their root items at construction.
 * The selector treats two modes as the same when their Type and TypeId match.
 */
using PriraTor.Connectors.Sdk.UI.Shared.Common;
using PriraTor.Connectors.Sdk.UI.Shared.Common.ViewModels;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels
{
    internal class ModeSelectorButton<SelectEnum> : ObservableObject
	where SelectEnum : System.Enum
    {
	    private IBrowseObjectBase _browseMode;
	    public IBrowseObjectBase BrowseMode => _browseMode;

        private bool _active;
        public bool Active
        {
            get => _active;
            set
            {
                if(value == _active) return;
                _active = value;
                NotifyPropertyChanged();
            }
        }

        private string _name;
        public string Name {
            get => _name;
            set
            {
                if (value == _name) return;
                _name = value;
                NotifyPropertyChanged();
            }
        }

        public System.Windows.Input.ICommand BrowseModeSetCommand { get; set; }

	    /// <summary>
	    /// Keeps the root item as its BrowseMode and copies its Name once, so later renames of the
	    /// root item are not reflected.
	    /// </summary>
	    public ModeSelectorButton(ViewerItemRoot<SelectEnum> viewer_item)
	    {
		    _browseMode = viewer_item;
		    Name = viewer_item.Name;
	    }
	}
	
    internal class ModeSelectorViewModel<SelectEnum> : ObservableObject
	    where SelectEnum : System.Enum
    {
        internal IBrowseObjectBase _browseMode;
        public IBrowseObjectBase BrowseMode
	    {
		    get => _browseMode;
		    set
		    {
				// don't change value if it is unchanged
				if (value.Type == _browseMode?.Type && value.TypeId == _browseMode?.TypeId) return;

				// Reached only when Type or TypeId differs from the stored mode. A different
				// object with the same pair is not stored and raises no notification.
				_browseMode = value;
				NotifyPropertyChanged();
		    }
		}

	    private System.Collections.Generic.IList<ModeSelectorButton<SelectEnum>> _buttons;
	    public System.Collections.Generic.IList<ModeSelectorButton<SelectEnum>> Buttons
	    {
		    get => _buttons;
		    set
		    {
			    // This is a reference comparison. Editing the existing list in place raises no
			    // notification here; only assigning a different list does.
			    if (value == _buttons) return;
			    _buttons = value;
			    NotifyPropertyChanged();
		    }
	    }

	}
}
