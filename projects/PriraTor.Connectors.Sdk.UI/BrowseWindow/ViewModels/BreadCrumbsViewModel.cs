/*
 * Holds a browse window's breadcrumb trail for binding: the list of crumbs, the current crumb, and
 * two flags saying whether back and forward navigation lead anywhere. Each setter raises a change
 * notification only when the new value differs, comparing the crumbs and the list by reference.
 */
using System.Collections.Generic;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels
{
    /// <summary>
    /// The browse path, its current step and whether back and forward lead anywhere.
    /// </summary>
    public class BreadCrumbsViewModel : ObservableObject
    {
        private IBreadCrumbsButton _currentCrumb;
        private IList<IBreadCrumbsButton> _crumbs = new List<IBreadCrumbsButton>();
        private bool _navigateBackPermitted;
        private bool _navigateForwardPermitted;

        public IBreadCrumbsButton CurrentCrumb { get { return _currentCrumb; } set { if (value != _currentCrumb) { _currentCrumb = value; NotifyPropertyChanged(nameof(CurrentCrumb)); } } }
        /// <summary>
        /// Changing the list in place raises nothing, so assign a new list for the view to see the
        /// change.
        /// </summary>
        public IList<IBreadCrumbsButton> Crumbs { get { return _crumbs; } set { if (value != _crumbs) { _crumbs = value; NotifyPropertyChanged(nameof(Crumbs)); } } }
        public bool NavigateBackPermitted { get { return _navigateBackPermitted; } set { if (value != _navigateBackPermitted) { _navigateBackPermitted = value; NotifyPropertyChanged(nameof(NavigateBackPermitted)); } } }
        public bool NavigateForwardPermitted { get { return _navigateForwardPermitted; } set { if (value != _navigateForwardPermitted) { _navigateForwardPermitted = value; NotifyPropertyChanged(nameof(NavigateForwardPermitted)); } } }
    }
}
