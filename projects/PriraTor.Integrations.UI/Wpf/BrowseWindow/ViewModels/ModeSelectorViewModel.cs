/*
 * Holds the current browse mode and the list of mode buttons, and raises a change notification
 * when either is replaced.
 */
using System.Collections.Generic;
using PriraTor.Integrations.UI.BrowseWindow.ViewModels;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Integrations.UI.Wpf.BrowseWindow.ViewModels
{
    public class ModeSelectorViewModel : ObservableObject
    {
        public IViewerItem BrowseMode
        {
            get
            {
                return _browseMode;
            }
            set
            {
                // A mode counts as new only when its container type or Id differs, not by
                // reference. On the first set the old type is null, so any value is taken. A
                // different object with the same type and Id is ignored and the old instance kept.
                // A null value throws here.
                var old_type = _browseMode?.ContainerType;
                if (value.ContainerType != old_type || value.Id != _browseMode?.Id)
                {
                    _browseMode = value;
                    NotifyPropertyChanged(nameof(BrowseMode));
                }
            }
        }
        public IList<ModeSelectorButton> Buttons

        {
            get { return _buttons; }
            // Only replacing the list notifies; adding or removing buttons in the same list does
            // not.
            set { if (value != _buttons) { _buttons = value; NotifyPropertyChanged(nameof(Buttons)); } }
        }

        // Member variables
        internal IViewerItem _browseMode;
        private IList<ModeSelectorButton> _buttons;
    }
}
