/*
 * Listens on the shared PresenterEvents for navigation and turns it into the crumb list of its
 * BreadCrumbsViewModel. It then publishes changes to back and forward permission, and the item to
 * go to. Back, forward and crumb clicks never change the path themselves: they only publish
 * BreadCrumbsChanged with the target item. The path changes only when ViewerNavigated or
 * ViewerNavigateDeep arrives. SetCurrentCrumb keeps the Active flag on the current crumb and
 * recomputes both permissions from that crumb's index.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using PriraTor.Integrations.UI.BrowseWindow.ViewModels;
using PriraTor.Integrations.UI.Wpf.BrowseWindow.ViewModels;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Integrations.UI.Wpf.BrowseWindow.Presenters
{
    /// <summary>
    /// Keeps the browse path: a new place forks the path after the current step (a root starts it afresh), a place
    /// already on it becomes the current step, and back and forward move along it.
    /// </summary>
    internal class BreadCrumbsPresenter : Presenter
    {
        public BreadCrumbsPresenter(PresenterEvents event_manager) : base(event_manager)
        {
            VM = new BreadCrumbsViewModel();

            // Each step is checked against the view model's flags, so a step past either end of
            // the path is dropped.
            PresenterEvents.NavigateBack.Subscribe(args => Step(-1, VM.NavigateBackPermitted));
            PresenterEvents.NavigateForward.Subscribe(args => Step(1, VM.NavigateForwardPermitted));
            PresenterEvents.ViewerNavigated.Subscribe(ViewerNavigatedHandler);
            PresenterEvents.ViewerNavigateDeep.Subscribe(ViewerNavigateDeepHandler);

            VM.PropertyChanged += VM_PropertyChanged;
        }

        public BreadCrumbsViewModel VM { get; }

        private void VM_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(BreadCrumbsViewModel.NavigateBackPermitted):
                    // The flags are republished so the window presenter can pass them on to the
                    // mediator.
                    PresenterEvents.BreadCrumbsBackPermitted.PublishAsync(VM.NavigateBackPermitted);
                    break;
                case nameof(BreadCrumbsViewModel.NavigateForwardPermitted):
                    PresenterEvents.BreadCrumbsForwardPermitted.PublishAsync(VM.NavigateForwardPermitted);
                    break;
            }
        }

        private void Step(int offset, bool permitted)
        {
            // Example: with crumbs A, B, C and B current, back publishes A and forward publishes
            // C. The crumbs themselves are left as they are.
            if (permitted)
                PresenterEvents.BreadCrumbsChanged.PublishAsync(VM.Crumbs![VM.Crumbs.IndexOf(VM.CurrentCrumb!) + offset].WrappedViewerItem);
        }

        public void ViewerNavigateDeepHandler(List<IViewerItem> items)
        {
            // The deep path replaces the whole list, and its last crumb becomes current. An empty
            // list passes null, which deactivates the old crumb; since that crumb is not in the
            // new list, both flags turn off.
            VM.Crumbs = items.Select(CreateCrumb).ToList();
            SetCurrentCrumb(VM.Crumbs.LastOrDefault());
        }

        /// <summary>
        /// Places are matched by container type and id; every search has the same id, so the one search crumb is
        /// renamed for each new search.
        /// </summary>
        public void ViewerNavigatedHandler(IViewerItem item)
        {
            var crumbs = VM.Crumbs ?? new List<IBreadCrumbsButton>();
            var crumb = crumbs.FirstOrDefault(x => x.WrappedViewerItem.ContainerType == item.ContainerType && x.WrappedViewerItem.Id == item.Id);
            if (crumb == null)
            {
                // Example: with crumbs R, F1, F2, F1 current, and a new folder F3, the path
                // becomes R, F1, F3 and F2 is dropped. A new root R2 gives just R2.
                var path = item.ContainerType == ContainerTypes.Root
                    ? new List<IBreadCrumbsButton>()
                    : crumbs.Take(crumbs.IndexOf(VM.CurrentCrumb!) + 1).ToList();
                crumb = CreateCrumb(item);
                path.Add(crumb);
                VM.Crumbs = path;
            }
            else if (crumb is BreadCrumbsButtonSearchResults search_crumb && item is ViewerItemSearchViewModel search_item)
            {
                // If the item has no search, the crumb is renamed with null parts.
                search_crumb.SetName(search_item.Search?.Description, search_item.Search?.SearchTerm);
            }

            SetCurrentCrumb(crumb);
        }

        public void SetCurrentCrumb(IBreadCrumbsButton? new_crumb)
        {
            // The old crumb is cleared first, even when it is new_crumb itself, which is then
            // marked active again.
            if (VM.CurrentCrumb != null)
                VM.CurrentCrumb.Active = false;
            if (new_crumb != null)
            {
                VM.CurrentCrumb = new_crumb;
                new_crumb.Active = true;
            }

            // The handlers set Crumbs before calling this. IndexOf gives -1 when there is no
            // current crumb or it has left the list, and both flags are then false. With 3 crumbs
            // and index 1, both are true.
            var index = VM.Crumbs!.IndexOf(VM.CurrentCrumb!);
            VM.NavigateBackPermitted = index > 0;
            VM.NavigateForwardPermitted = 0 <= index && index < VM.Crumbs.Count - 1;
        }

        private IBreadCrumbsButton CreateCrumb(IViewerItem item)
        {
            var crumb = item is ViewerItemSearchViewModel search_item ? new BreadCrumbsButtonSearchResults(search_item) : new BreadCrumbsButton(item);
            // The command captures the item, so clicking a crumb publishes the place it wraps
            // rather than changing the path here.
            crumb.BrowsePathSetCommand = new DelegateCommand(() => PresenterEvents.BreadCrumbsChanged.PublishAsync(item));
            return crumb;
        }
    }
}
