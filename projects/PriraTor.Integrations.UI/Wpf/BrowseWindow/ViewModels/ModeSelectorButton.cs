/*
 * Button view model for one browse mode, which is fixed at construction and gives the button its
 * label. The Active flag notifies on change, and the command is assigned from outside.
 */
using System.Windows.Input;
using PriraTor.Integrations.UI.BrowseWindow.ViewModels;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Integrations.UI.Wpf.BrowseWindow.ViewModels
{
    public class ModeSelectorButton : ObservableObject
    {
        public IViewerItem BrowseMode { get { return _browseMode; } }
        public bool Active { get { return _active; } set { if (value != _active) { _active = value; NotifyPropertyChanged(nameof(Active)); } } }
        public string Name { get { return _name; } set { if (value != _name) { _name = value; NotifyPropertyChanged(nameof(Name)); } } }

        public ICommand BrowseModeSetCommand { get; set; }

        public ModeSelectorButton(IViewerItem viewer_item)
        {
            _browseMode = viewer_item;
            // There is no null check here, unlike BreadCrumbsButton, so a null item throws.
            Name = viewer_item.Name;
        }

        // Member variables
        private IViewerItem _browseMode;
        private bool _active;
        private string _name;
    }
}
