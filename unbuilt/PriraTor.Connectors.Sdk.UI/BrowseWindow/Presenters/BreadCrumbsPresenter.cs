using System;
using System.CodeDom;
using System.ComponentModel;
using System.Linq;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;
using PriraTor.Connectors.Sdk.UI.Shared.Common;
using PriraTor.Connectors.Sdk.UI.Shared.Common.Presenters;
using PriraTor.Connectors.Sdk.UI.Shared.Common.ViewModels;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters
{
    /// <summary>
    /// Keeps an ordered trail of crumbs plus one current crumb, and turns navigation events into
    /// BreadCrumbsChanged messages carrying the viewer item of the chosen crumb.
    /// </summary>
    internal class BreadCrumbsPresenter<SelectEnum> : Presenter where SelectEnum : Enum
    {
        public BreadCrumbsViewModel VM { get; }
        /// <summary>
        /// Forwards only the two permission flags so the window can enable or disable its back and
        /// forward buttons; other property changes are ignored.
        /// </summary>
        private void VM_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(VM.NavigateBackPermitted):
                    PresenterEvents.BreadCrumbsBackPermitted.PublishAsync(VM.NavigateBackPermitted);
                    break;
                case nameof(VM.NavigateForwardPermitted):
                    PresenterEvents.BreadCrumbsForwardPermitted.PublishAsync(VM.NavigateForwardPermitted);
                    break;
            }
        }

        public BreadCrumbsPresenter(PresenterEvents event_manager)
        : base(event_manager)
        {
            VM = new BreadCrumbsViewModel();
            this.PresenterEvents.NavigateBack.Subscribe(NavigateBackHandler);
            this.PresenterEvents.NavigateForward.Subscribe(NavigateForwardHandler);
            this.PresenterEvents.ViewerNavigated.Subscribe(ViewerNavigatedHandler);
            this.PresenterEvents.ViewerNavigateDeep.Subscribe(ViewerNavigateDeepHandler);
            VM.PropertyChanged += VM_PropertyChanged;
        }

        /// <summary>
        /// A null button leaves the old crumb as current but inactive, and the permissions are
        /// still recomputed from its position.
        /// </summary>
        public void SetCurrentCrumb(IBreadCrumbsButton new_button)
        {
            // Clear the flag from the old current.
            if (VM.CurrentCrumb != null)
                VM.CurrentCrumb.Active = false;
            // Set the flag on the new current.
            if (new_button != null)
            {
                VM.CurrentCrumb = new_button;
                VM.CurrentCrumb.Active = true;
            }
            // Set the enable flags of the navigate buttons as required.
            var current_index = VM.Crumbs.IndexOf(VM.CurrentCrumb);
            VM.NavigateBackPermitted = current_index > 0;
            // With three crumbs and the middle one current (index 1), back is permitted (1 > 0)
            // and forward is permitted (1 < 2).
            VM.NavigateForwardPermitted = 0 <= current_index && current_index < VM.Crumbs.Count - 1;
        }

        public void NavigateBackHandler(PubSubEventArgs<object> args)
        {
            // The flag guarantees the current crumb has a predecessor, so the index never goes
            // below zero.
            if (VM.NavigateBackPermitted)
                PresenterEvents.BreadCrumbsChanged.PublishAsync(VM.Crumbs[VM.Crumbs.IndexOf(VM.CurrentCrumb) - 1].IViewerItem);
        }

        public void NavigateForwardHandler(PubSubEventArgs<object> args)
        {
            if (VM.NavigateForwardPermitted)
                PresenterEvents.BreadCrumbsChanged.PublishAsync(VM.Crumbs[VM.Crumbs.IndexOf(VM.CurrentCrumb) + 1].IViewerItem);
        }

        /// <summary>
        /// Replaces the whole trail with the given path and makes its last entry current; types
        /// other than Root, Folder and SearchResults become null crumbs here.
        /// </summary>
        public void ViewerNavigateDeepHandler(PubSubEventArgs<System.Collections.Generic.List<IBrowseObjectBase>> args)
        {
            // An empty list makes Last throw, so callers must send at least one item.
            VM.Crumbs = args.Value.Select(x => CreateCrumb(x)).ToList();
            SetCurrentCrumb(VM.Crumbs.Last());
        }

        public void ViewerNavigatedHandler(PubSubEventArgs<IBrowseObjectBase> args)
        {
            var item = args.Value;

            // We need to find if the new folder is already in the list of crumbs, if it is then we set the current
            // option to that crumb.  If not then we need to create a new crumb in the current crumb list.
            IBreadCrumbsButton crumb = null;
            // Crumbs are matched by Type and TypeId rather than by reference, so a fresh object
            // for an already visited location reuses its crumb.
            var items = VM.Crumbs.Where(x => x.Type == item.Type && x.TypeId == item.TypeId);
            // Is the new browse object already in the crumb list?
            if (!items.Any())
            {
                // The new object if not in the crumb list.  We need to remove all of the items after the new
                // current crumb as we need to create a fork in the path.  We then create a new crumb and add
                // that to the end of the crumb list.
                var new_crumbs = VM.Crumbs.Skip(0).Take(VM.Crumbs.IndexOf(VM.CurrentCrumb) + 1).ToList();
                switch (item.Type)
                {
                    // A root starts a fresh trail, so the kept history is discarded and the root
                    // becomes the only crumb.
                    case BrowseObjectTypes.Root:
                        crumb = new BreadCrumbsButtonRoot<SelectEnum>((ViewerItemRoot<SelectEnum>)item)
                        { BrowsePathSetCommand = new RelayCommand(x => { PresenterEvents.BreadCrumbsChanged.PublishAsync(item); }) };
                        new_crumbs = new System.Collections.Generic.List<IBreadCrumbsButton>();
                        break;
                    case BrowseObjectTypes.Folder:
                        crumb = new BreadCrumbsButtonFolder<SelectEnum>((ViewerItemFolder<SelectEnum>)item)
                        { BrowsePathSetCommand = new RelayCommand(x => { PresenterEvents.BreadCrumbsChanged.PublishAsync(item); }) };
                        break;
                    case BrowseObjectTypes.SearchResults:
                        crumb = new BreadCrumbsButtonSearchResults<SelectEnum>((ViewerItemSearch<SelectEnum>)item)
                        { BrowsePathSetCommand = new RelayCommand(x => { PresenterEvents.BreadCrumbsChanged.PublishAsync(item); }) };
                        break;
                    // Unknown types leave the trail and the current crumb untouched.
                    default:
                        return;
                }
                new_crumbs.Add(crumb);
                VM.Crumbs = new_crumbs;
            }
            // Is the only item that relates to a search results output?  Update the text that shows
            // the search results (attribute / term).
            else
            {
                // For search results the crumb keeps its old viewer item but takes the new search
                // term, and its label is rebuilt from the new context and term.
                crumb = items.First();
                switch (crumb)
                {
                    case BreadCrumbsButtonSearchResults<SelectEnum> results_crumb:
                        var context = ((ViewerItemSearch<SelectEnum>) item).BaseObject.Context.GetDisplayName();
                        var term = ((ViewerItemSearch<SelectEnum>) item).BaseObject.SearchTerm;
                        ((ViewerItemSearch<SelectEnum>)results_crumb.IViewerItem).BaseObject.SearchTerm = term;
                        results_crumb.SetName(context, term);
                        break;
                }
            }
            SetCurrentCrumb(crumb);
        }

        /// <summary>
        /// Returns null for types other than Root, Folder and SearchResults.
        /// </summary>
        private IBreadCrumbsButton CreateCrumb(IBrowseObjectBase item)
        {
            switch (item.Type)
            {
                case BrowseObjectTypes.Root:
                    return new BreadCrumbsButtonRoot<SelectEnum>((ViewerItemRoot<SelectEnum>)item)
                    { BrowsePathSetCommand = new RelayCommand(x => { PresenterEvents.BreadCrumbsChanged.PublishAsync(item); }) };
                case BrowseObjectTypes.Folder:
                    return new BreadCrumbsButtonFolder<SelectEnum>((ViewerItemFolder<SelectEnum>)item)
                    { BrowsePathSetCommand = new RelayCommand(x => { PresenterEvents.BreadCrumbsChanged.PublishAsync(item); }) };
                case BrowseObjectTypes.SearchResults:
                    return new BreadCrumbsButtonSearchResults<SelectEnum>((ViewerItemSearch<SelectEnum>)item)
                    { BrowsePathSetCommand = new RelayCommand(x => { PresenterEvents.BreadCrumbsChanged.PublishAsync(item); }) };
                default:
                    return null;
            }
        }

    }
}
