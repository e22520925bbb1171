/*
 * Holds the breadcrumb bar state for WPF binding: the list of crumbs, the selected crumb, and
 * whether back and forward navigation are allowed. Each setter stores the value and raises a
 * property change notification only when the new value differs, so bindings refresh only on real
 * changes. Crumbs starts as an empty List, which raises no collection-change events. Adding to it
 * therefore does not refresh bindings, but assigning a new list does.
 */
using System.Collections.Generic;
using PriraTor.Integrations.UI.Wpf.BrowseWindow.ViewModels;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Integrations.UI.BrowseWindow.ViewModels
{
    public class BreadCrumbsViewModel : ObservableObject
    {
        private IBreadCrumbsButton? _currentCrumb;
        private IList<IBreadCrumbsButton>? _crumbs;
        private bool _navigateBackPermitted;
        private bool _navigateForwardPermitted;

        public IBreadCrumbsButton? CurrentCrumb
        {
            get { return _currentCrumb; }
            set 
            {
                // The operands are interface-typed, so this compares references: assigning a
                // different crumb object that looks the same still notifies.
                if (value != _currentCrumb)
                {
                    _currentCrumb = value;
                    NotifyPropertyChanged(nameof(CurrentCrumb));
                }
            }
        }
        
        public IList<IBreadCrumbsButton>? Crumbs
        {
            get { return _crumbs; }
            set 
            {
                // Reference comparison again, so reassigning the same list instance after changing
                // its contents raises no notification.
                if (value != _crumbs)
                {
                    _crumbs = value;
                    NotifyPropertyChanged(nameof(Crumbs));
                }
            }
        }

        public bool NavigateBackPermitted
        {
            get { return _navigateBackPermitted; }
            set 
            {
                if (value != _navigateBackPermitted)
                {
                    _navigateBackPermitted = value;
                    NotifyPropertyChanged(nameof(NavigateBackPermitted));
                }
            }
        }

        public bool NavigateForwardPermitted
        {
            get { return _navigateForwardPermitted; }
            set 
            {
                if (value != _navigateForwardPermitted)
                {
                    _navigateForwardPermitted = value;
                    NotifyPropertyChanged(nameof(NavigateForwardPermitted));
                }
            }
        }
        
        public BreadCrumbsViewModel()
        {
            // Goes through the setter so Crumbs is never null after construction; the notification
            // fires before any handler can be attached.
            Crumbs = new List<IBreadCrumbsButton>();
        }
    }
}
