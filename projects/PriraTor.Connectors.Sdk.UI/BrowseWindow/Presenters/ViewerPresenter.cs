/*
 * Owns the viewer's view model and a BreadCrumbsPresenter, and turns every way of moving (mode
 * change, deep navigation, going down, a breadcrumb) into a ChangePath call. ChangePath updates
 * the search contexts and publishes ViewerNavigated. Its handler records the current item and
 * requests either the folder's data or the search's results, and WindowDataResponseHandler shows
 * the answer through a sorted collection view. View model property changes recompute the submit
 * caption and permission, refresh the OK command and re-sort the list. The commands publish OK,
 * cancel, navigation and context menu events.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;
using PriraTor.Connectors.Sdk.UI.Shared.Common;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters
{
    /// <summary>
    /// Drives the item list: turns navigation into data or search requests, keeps the search contexts following the
    /// path, and keeps the submit caption and permission in step with the selection and the current folder.
    /// </summary>
    public class ViewerPresenter : Presenter
    {
        public ViewerPresenter(PresenterEvents event_manager) : base(event_manager)
        {
            VM = new ViewerViewModel
            {
                OkCommand = new DelegateCommand<IViewerItem>(OkCommandDelegate, OkPermittedDelegate),
                CancelCommand = new DelegateCommand(CancelCommandDelegate),
                DownCommand = new DelegateCommand<IViewerItem>(DownCommandDelegate),
                DownOrOkCommand = new DelegateCommand<IViewerItem>(DownOrOkCommandDelegate),
                ViewerContextMenuCommand = new DelegateCommand(ViewerContextMenuCommandDelegate),
                ViewerItemContextMenuCommand = new DelegateCommand<IViewerItem>(ViewerItemContextMenuCommandDelegate),
            };

            // Built on the same event manager, so it hears the same ViewerNavigated and
            // ViewerNavigateDeep events as this presenter and its path follows the viewer.
            BreadCrumbsPresenter = new BreadCrumbsPresenter(event_manager);

            PresenterEvents.WindowDataResponse.Subscribe(WindowDataResponseHandler);
            PresenterEvents.SearchBarSearchRequest.Subscribe(SearchRequestHandler);
            PresenterEvents.ModeChanged.Subscribe(ChangePath);
            PresenterEvents.ViewerNavigated.Subscribe(ViewerNavigatedHandler);
            // Deep navigation shows the last item of the path. An empty list gives null, which
            // ChangePath ignores.
            PresenterEvents.ViewerNavigateDeep.Subscribe(items => ChangePath(items.LastOrDefault()));
            PresenterEvents.ViewerNavigateDown.Subscribe(ChangePath);
            PresenterEvents.BreadCrumbsChanged.Subscribe(ChangePath);
            PresenterEvents.ViewerDisplay.Subscribe(ViewerDisplayHandler);
            // This only stores the option; the CurrentSortOption case of VM_PropertyChanged builds
            // the sorter and re-sorts.
            PresenterEvents.ViewerSort.Subscribe(type => VM.CurrentSortOption = type);
            PresenterEvents.ViewerContextMenuResponse.Subscribe(ViewerContextMenuResponseHandler);
            PresenterEvents.ViewerItemContextMenuResponse.Subscribe(ViewerItemContextMenuResponseHandler);
            // Refresh requests data for CurrentItem directly instead of navigating, so the path,
            // crumbs and search contexts stay as they are. For a search it sends a data request,
            // not a search request.
            PresenterEvents.NavigateRefresh.Subscribe(args => PresenterEvents.WindowDataRequest.PublishAsync(VM.CurrentItem));

            VM.PropertyChanged += VM_PropertyChanged;
        }

        public ViewerViewModel VM { get; }

        public BreadCrumbsPresenter BreadCrumbsPresenter { get; }

        private void VM_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(ViewerViewModel.SelectedItem):
                // Example: with nothing selected in a folder whose CanSelect is true, the caption
                // is SELECT_CURRENT_FOLDER and OK is enabled. Selecting an item whose CanSelect is
                // false turns the caption to SELECT_ITEM and disables OK.
                case nameof(ViewerViewModel.CurrentParent):
                    // With nothing selected the current folder is offered, if it may be chosen.
                    if (VM.SelectedItem != null)
                    {
                        VM.SubmitCaption = ViewerViewModel.SELECT_ITEM;
                        VM.SubmitPermitted = VM.SelectedItem.CanSelect;
                    }
                    else if (VM.CurrentParent?.CanSelect ?? false)
                    {
                        VM.SubmitCaption = ViewerViewModel.SELECT_CURRENT_FOLDER;
                        VM.SubmitPermitted = true;
                    }
                    else
                    {
                        VM.SubmitCaption = ViewerViewModel.SELECT_ITEM;
                        VM.SubmitPermitted = false;
                    }
                    break;
                // Makes the OK button query OkPermittedDelegate again, which returns
                // SubmitPermitted.
                case nameof(ViewerViewModel.SubmitPermitted):
                    (VM.OkCommand as DelegateCommand<IViewerItem>)?.RaiseCanExecuteChanged();
                    break;
                case nameof(ViewerViewModel.CurrentSortOption):
                    // A new sorter is built each time. A list already shown takes it at once, and
                    // WindowDataResponseHandler sets ItemSorter on later lists.
                    VM.ItemSorter = new ViewSorter(VM.CurrentSortOption);
                    if (VM.SortedItems != null)
                    {
                        VM.SortedItems.CustomSort = VM.ItemSorter;
                        VM.SortedItems.Refresh();
                    }
                    break;
            }
        }

        /// <summary>
        /// A mediator answers null where it found nothing (an unknown item, a logged failure): an empty list.
        /// </summary>
        public void WindowDataResponseHandler(List<IViewerItem> items)
        {
            VM.CurrentItems = items ?? new List<IViewerItem>();
            // The cast relies on WPF giving a ListCollectionView as the default view of a list
            // source.
            VM.SortedItems = (ListCollectionView)CollectionViewSource.GetDefaultView(VM.CurrentItems);
            // Each response makes a new view, so the current sorter is set on it again before the
            // refresh.
            VM.SortedItems.CustomSort = VM.ItemSorter;
            VM.SortedItems.Refresh();
        }

        /// <summary>
        /// A search's results are fetched by searching and never become the folder that can be submitted.
        /// </summary>
        public void ViewerNavigatedHandler(IViewerItem item)
        {
            VM.CurrentItem = item;
            // Clearing the selection lets the submit caption fall back to the current folder when
            // that folder may be chosen.
            VM.SelectedItem = null;

            if (item.ContainerType != ContainerTypes.SearchResults)
            {
                // CurrentParent keeps the last folder while a search is shown, so with nothing
                // selected OK still offers that folder.
                VM.CurrentParent = item;
                PresenterEvents.WindowDataRequest.PublishAsync(item);
            }
            else
            {
                PresenterEvents.WindowSearchRequest.PublishAsync(item);
            }
        }

        public void SearchRequestHandler(ViewModels.Search search)
        {
            // The search becomes a navigation to a search item, so the viewer and breadcrumbs
            // treat it like a place. It skips ChangePath, so the search contexts are left
            // unchanged.
            PresenterEvents.ViewerNavigated.PublishAsync(new ViewerItemSearch(search));
        }

        public void ViewerDisplayHandler(DisplayTypes type)
        {
            VM.CurrentDisplayOption = type;
            // The selection is dropped on a display change, which also recomputes the caption.
            VM.SelectedItem = null;
        }

        /// <summary>
        /// A root replaces the search contexts and a folder adds its own, so a search looks where the path leads;
        /// items that are no container (documents) are not navigated into.
        /// </summary>
        public void ChangePath(IViewerItem item)
        {
            // Example: going to root R and then folder F overwrites the contexts with R's tag and
            // id, then adds F's. A null item or any other container type, such as a document,
            // publishes nothing.
            switch (item?.ContainerType)
            {
                case ContainerTypes.Root:
                    PresenterEvents.SearchBarOverwriteContexts.PublishAsync(new SearchContext { Context = item.Tag, ContextId = item.Id });
                    PresenterEvents.ViewerNavigated.PublishAsync(item);
                    break;
                case ContainerTypes.Folder:
                    PresenterEvents.SearchBarAddContext.PublishAsync(new SearchContext { Context = item.Tag, ContextId = item.Id });
                    PresenterEvents.ViewerNavigated.PublishAsync(item);
                    break;
                case ContainerTypes.SearchResults:
                    PresenterEvents.ViewerNavigated.PublishAsync(item);
                    break;
            }
        }

        public void ViewerContextMenuResponseHandler(List<ViewerContextMenuViewModel> items)
        {
            // A null or empty answer leaves the menu closed and its previous items in place.
            if (items != null && items.Any())
            {
                VM.ViewerContextMenuItems = items;
                VM.ViewerContextMenuOpen = true;
            }
        }

        public void ViewerItemContextMenuResponseHandler(List<ViewerContextMenuViewModel> items)
        {
            if (items != null && items.Any())
            {
                VM.ViewerItemContextMenuItems = items;
                VM.ViewerItemContextMenuOpen = true;
            }
        }

        /// <summary>
        /// The item the command gives, else the selection, else the current folder.
        /// </summary>
        public void OkCommandDelegate(IViewerItem item) => PresenterEvents.WindowOk.PublishAsync(item ?? VM.SelectedItem ?? VM.CurrentParent);
        /// <summary>
        /// CanExecute ignores the item and follows SubmitPermitted only.
        /// </summary>
        public bool OkPermittedDelegate(IViewerItem item) => VM.SubmitPermitted;
        public void CancelCommandDelegate() => PresenterEvents.WindowCancel.PublishAsync(null);
        public void DownCommandDelegate(IViewerItem item) => PresenterEvents.ViewerNavigateDown.PublishAsync(item);

        /// <summary>
        /// Activating an item submits it when submitting is permitted and otherwise opens it.
        /// </summary>
        public void DownOrOkCommandDelegate(IViewerItem item)
        {
            // SubmitPermitted reflects the selection or current folder, but the activated item is
            // what is submitted. When submitting is not permitted the item is opened instead,
            // which ChangePath ignores for items that are no container.
            if (VM.SubmitPermitted)
                PresenterEvents.WindowOk.PublishAsync(item);
            else
                PresenterEvents.ViewerNavigateDown.PublishAsync(item);
        }

        /// <summary>
        /// The background menu is requested for CurrentItem, which is the search item while a
        /// search is shown.
        /// </summary>
        public void ViewerContextMenuCommandDelegate() => PresenterEvents.ViewerContextMenuRequest.PublishAsync(VM.CurrentItem);
        public void ViewerItemContextMenuCommandDelegate(IViewerItem item) => PresenterEvents.ViewerItemContextMenuRequest.PublishAsync(item);
    }
}
