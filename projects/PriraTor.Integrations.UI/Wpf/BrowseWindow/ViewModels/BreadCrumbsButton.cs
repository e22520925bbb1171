/*
 * Breadcrumb entry view model that wraps an optional viewer item and copies that item's name as
 * its label once. Active and Name raise a change notification only when a new value differs. Its
 * browse command is assigned by whoever builds it.
 */
using System.Windows.Input;
using PriraTor.Integrations.UI.BrowseWindow.ViewModels;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Integrations.UI.Wpf.BrowseWindow.ViewModels
{
    internal class BreadCrumbsButton : ObservableObject, IBreadCrumbsButton
    {
        public virtual IViewerItem WrappedViewerItem { get { return _viewer_item; } }
        public bool Active { get { return _active; } set { if (value != _active) { _active = value; NotifyPropertyChanged(nameof(Active)); } } }
        public string Name { get { return _name; } set { if (value != _name) { _name = value; NotifyPropertyChanged(nameof(Name)); } } }

        public ICommand BrowsePathSetCommand { get; set; }

        public BreadCrumbsButton(IViewerItem viewer_item = null)
        {
            _viewer_item = viewer_item;
            // A null item leaves Name null instead of throwing.
            Name = viewer_item?.Name;
        }

        // Member variables
        private IViewerItem _viewer_item;
        private bool _active;
        private string _name;
    }
}
