using System.Windows.Input;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels
{
    /// <summary>
    /// One root to browse from, named after the root item it wraps.
    /// </summary>
    public class ModeSelectorButton : ObservableObject
    {
        private bool _active;

        public ModeSelectorButton(IViewerItem viewer_item)
        {
            BrowseMode = viewer_item;
            Name = viewer_item.Name;
        }

        public IViewerItem BrowseMode { get; }
        public string Name { get; }
        public bool Active { get { return _active; } set { if (value != _active) { _active = value; NotifyPropertyChanged(nameof(Active)); } } }

        public ICommand BrowseModeSetCommand { get; set; }
    }
}
