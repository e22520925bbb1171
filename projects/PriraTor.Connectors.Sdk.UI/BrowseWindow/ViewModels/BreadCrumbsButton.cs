using System.Windows.Input;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels
{
    /// <summary>
    /// One step of the browse path, named after the item it leads back to.
    /// </summary>
    public class BreadCrumbsButton : ObservableObject, IBreadCrumbsButton
    {
        private bool _active;
        private string _name;

        public BreadCrumbsButton(IViewerItem viewer_item)
        {
            WrappedViewerItem = viewer_item;
            Name = viewer_item.Name;
        }

        /// <summary>
        /// Settable, so that the one search crumb takes the latest search.
        /// </summary>
        public IViewerItem WrappedViewerItem { get; set; }
        public bool Active { get { return _active; } set { if (value != _active) { _active = value; NotifyPropertyChanged(nameof(Active)); } } }
        public string Name { get { return _name; } set { if (value != _name) { _name = value; NotifyPropertyChanged(nameof(Name)); } } }

        public ICommand BrowsePathSetCommand { get; set; }
    }
}
