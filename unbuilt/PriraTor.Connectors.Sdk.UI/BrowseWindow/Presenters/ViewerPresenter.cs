using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;
using PriraTor.Connectors.Sdk.UI.Shared.Common;
using PriraTor.Connectors.Sdk.UI.Shared.Common.Presenters;
using PriraTor.Connectors.Sdk.UI.Shared.Common.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters
{
    /// <summary>
    /// Viewer Presenter (GUI-"Logic Pair")
    /// </summary>
    /// <typeparam name="SelectEnum"></typeparam>
    internal class ViewerPresenter<SelectEnum> : Presenter
        where SelectEnum : Enum
    {

        #region Properties

        /// <summary>
        /// Viewer View Model
        /// </summary>
        public ViewerViewModel<SelectEnum> VM { get; }

        /// <summary>
        /// Bread Crumbs Presenter
        /// </summary>
        public BreadCrumbsPresenter<SelectEnum> BreadCrumbsPresenter { get; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="event_manager"></param>
        public ViewerPresenter(PresenterEvents event_manager, SelectEnum selection_type) : base(event_manager)
        {

            // Setup the view model
            VM = new(selection_type);

            // Listen for view model command requests
            VM.OkCommand = new RelayCommand(OkCommandDelegate, OkPermittedDelegate);
            // Only OK has a can-execute predicate; it follows SubmitPermitted.
            VM.CancelCommand = new RelayCommand(CancelCommandDelegate);
            VM.DownCommand = new RelayCommand(DownCommandDelegate);
            VM.DownOrOkCommand = new RelayCommand(DownOrOkCommandDelegate);
            VM.ViewerContextMenuCommand = new RelayCommand(ViewerContextMenuCommandDelegate);
            VM.ViewerItemContextMenuCommand = new RelayCommand(ViewerItemContextMenuCommandDelegate);
            VM.DeleteCommand = new RelayCommand(DeleteCommandDelegate);
            VM.RenameCommand = new RelayCommand(RenameCommandDelegate);

            // Add the bread crumbs presenter (it has no view)
            BreadCrumbsPresenter = new(event_manager);

            // Subscribe to View and view model events
            PresenterEvents.WindowDataResponse.Subscribe(WindowDataResponseHandler);

            // These subscriptions are what drive the presenter: navigation, sort and display
            // changes and context menu replies all come in as events.
            PresenterEvents.SearchBarSearchRequest.Subscribe(SearchRequestHandler);
            PresenterEvents.ModeChanged.Subscribe(ModeChangedHandler);
            PresenterEvents.ViewerNavigated.Subscribe(ViewerNavigatedHandler);
            PresenterEvents.ViewerNavigateDeep.Subscribe(ViewerNavigateDeepHandler);
            PresenterEvents.ViewerNavigateDown.Subscribe(ViewerNavigateDownHandler);
            PresenterEvents.ViewerDisplay.Subscribe(ViewerDisplayHandler);
            PresenterEvents.ViewerSort.Subscribe(ViewerSortHandler);
            PresenterEvents.BreadCrumbsChanged.Subscribe(BreadCrumbsChangedHandler);
            PresenterEvents.ViewerContextMenuResponse.Subscribe(ViewerContextMenuResponseHandler);
            PresenterEvents.ViewerItemContextMenuResponse.Subscribe(ViewerItemContextMenuResponseHandler);
            PresenterEvents.NavigateRefresh.Subscribe(NavigateRefreshHandler);

            // Subscribe to property change (used for setting the selection button state and sorting)
            VM.PropertyChanged += VM_PropertyChanged;

        }

        #endregion

        #region Event Subscription Handlers

        /// <summary>
        /// Handles changes to the viewmodel's properties so that the selection befaviour and sorter can be
        /// in sync with them.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The property changed event arguments</param>
        private void VM_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {

            switch (e.PropertyName)
            {
                // Enablement of OK is derived here: the selected item's selection types must all
                // be flags within PermittedSelection.
                case nameof(ViewerViewModel<SelectEnum>.SelectedItem):

                    // Can only submit if the current selected items are selectable
                    if (VM.SelectedItem is not null)
                    {
                        // A direct cast, so any selected object that is not IViewerItem of this
                        // enum throws here.
                        var select = (IViewerItem<SelectEnum>)VM.SelectedItem;
                        VM.SubmitPermitted = VM.PermittedSelection.HasFlag(select.SelectionTypes);
                    }
                    else
                    {
                        // With nothing selected OK is disabled; navigating or changing display
                        // clears the selection and so disables OK.
                        VM.SubmitPermitted = false;
                    }
                    break;

                // Setting SubmitPermitted lands here, which makes WPF re-query
                // OkPermittedDelegate.
                case nameof(ViewerViewModel<SelectEnum>.SubmitPermitted):

                    // Refresh the OK command
                    (VM.OkCommand as RelayCommand)?.RaiseCanExecuteChanged();
                    break;
                
                case nameof(ViewerViewModel<SelectEnum>.CurrentSortOption):

                    // When the sort option is changed, apply the change to the collection
                    VM.ItemSorter = new ViewSorter<SelectEnum>(VM.CurrentSortOption);

                    // Apply the sort to the collection if there is a collection
                    if (VM.SortedItems is not null)
                    {
                        // Before the first data response there is no view, so the sorter is only
                        // stored and gets applied when data arrives.
                        VM.SortedItems.CustomSort = VM.ItemSorter;
                        VM.SortedItems.Refresh();
                    }
                    
                    break;

            }

        }

        /// <summary>
        /// Handles data requests created by the view being ready to show data, when the required
        /// folder has been determined.
        /// </summary>
        /// <param name="args">The event args</param>
        public void WindowDataResponseHandler(PubSubEventArgs<List<IBrowseObjectBase>> args)
        {

            // Plug new data into the collection
            VM.CurrentItems = args.Value;

            // Create a default view of the collection
            VM.SortedItems = CollectionViewSource.GetDefaultView(VM.CurrentItems) as ListCollectionView;

            // Sort the collection with the current sort rules
            VM.SortedItems.CustomSort = VM.ItemSorter;
            // The sorter set earlier in VM_PropertyChanged is reused so fresh data keeps the
            // current sort order.
            VM.SortedItems.Refresh();

        }

        /// <summary>
        /// Handles view being navigated into a new location. This is called to update
        /// the view after the view data requests have been made.
        /// </summary>
        /// <param name="args">The event args</param>
        public void ViewerNavigatedHandler(PubSubEventArgs<IBrowseObjectBase> args)
        {

            // Update the current item
            VM.CurrentItem = args.Value;

            // Update selected item (go back to unselected)
            VM.SelectedItem = null;

            // Determine if search results need to be refreshed (only if the type is a search result list)
            bool from_view = VM.CurrentItem.Type != BrowseObjectTypes.SearchResults;

            // Search result locations are re-run as a search; any other location requests its
            // folder contents.
            if (from_view)
            {
                // Request data to update the new display
                PresenterEvents.WindowDataRequest.PublishAsync(VM.CurrentItem);
            }
            else
            {
                PresenterEvents.WindowSearchRequest.PublishAsync(VM.CurrentItem);
            }

        }

        /// <summary>
        /// Handle search request
        /// </summary>
        /// <param name="args"></param>
        public void SearchRequestHandler(PubSubEventArgs<object> args)
        {
            // The cast throws unless the payload is a Search of this presenter's enum type.
            ViewerItemSearch<SelectEnum> item = new((Search<SelectEnum>)args.Value);
            // Search results are entered like any other location, so they pass through
            // ViewerNavigatedHandler.
            PresenterEvents.ViewerNavigated.PublishAsync(item);
        }

        /// <summary>
        /// Handle navigation where the mode changes
        /// </summary>
        /// <param name="args"></param>
        public void ModeChangedHandler(PubSubEventArgs<IBrowseObjectBase> args)
        {
            var item = args.Value;

            // A null item is ignored, leaving the viewer where it is.
            if (args.Value is not null)
            {
                // Go to business as usual
                ChangePath(item);
            }
        }

        /// <summary>
        /// Handle view navigation
        /// </summary>
        /// <param name="args">The event args</param>
        public void ViewerNavigateDeepHandler(PubSubEventArgs<List<IBrowseObjectBase>> args)
        {
            // Only the last item of the path is navigated to; an empty list yields null, which
            // matches no case in ChangePath.
            ChangePath(args.Value.LastOrDefault());
        }

        public void NavigateRefreshHandler(PubSubEventArgs<object> args)
        {
            // Always a plain data request, even when the current item is a search result.
            PresenterEvents.WindowDataRequest.PublishAsync(VM.CurrentItem);
        }

        /// <summary>
        /// Handle navigation via bread crumb
        /// </summary>
        /// <param name="args">The event args</param>
        public void ViewerNavigateDownHandler(PubSubEventArgs<IBrowseObjectBase> args)
        {
            ChangePath(args.Value);
        }

        /// <summary>
        /// Handle changes to the view display option
        /// </summary>
        /// <param name="args">The event args</param>
        public void ViewerDisplayHandler(PubSubEventArgs<DisplayTypes> args)
        {
            VM.CurrentDisplayOption = args.Value;
            // Clearing the selection on a display change also disables OK through SubmitPermitted.
            VM.SelectedItem = null;
        }

        /// <summary>
        /// Handle changes to the view sort option
        /// </summary>
        /// <param name="args">The event args</param>
        public void ViewerSortHandler(PubSubEventArgs<SortTypes> args)
        {
            VM.CurrentSortOption = args.Value;
        }

        /// <summary>
        /// Handle the bread crumb being changed
        /// </summary>
        /// <param name="args">The event args</param>
        public void BreadCrumbsChangedHandler(PubSubEventArgs<IBrowseObjectBase> args)
        {
            // Bread crumb changes go through ChangePath like any other navigation.
            ChangePath(args.Value);
        }

        /// <summary>
        /// Handle the viewer context menu response
        /// </summary>
        /// <param name="args">The event data</param>
        public void ViewerContextMenuResponseHandler(PubSubEventArgs<List<ViewerContextMenuViewModel>> args)
        {
            
            // Open the context menu if there are items available
            if (args.Value is not null && args.Value.Any())
            {
                // An empty or null list leaves the menu closed and the previous items in place.
                VM.ViewerContextMenuItems = args.Value;
                VM.ViewerContextMenuOpen = true;
            }

        }

        /// <summary>
        /// Handle the viewer item context menu response
        /// </summary>
        /// <param name="args">The event data</param>
        public void ViewerItemContextMenuResponseHandler(PubSubEventArgs<List<ViewerContextMenuViewModel>> args)
        {
            
            // Open the context menu if there are items available
            if (args.Value is not null && args.Value.Any())
            {
                // Same rule as the viewer menu: nothing opens when there are no items.
                VM.ViewerItemContextMenuItems = args.Value;
                VM.ViewerItemContextMenuOpen = true;
            }

        }

        #endregion

        #region Path Methods

        /// <summary>
        /// Change the path
        /// </summary>
        /// <param name="item"></param>
        public void ChangePath(IBrowseObjectBase item)
        {

            // Navigate into viewer
            switch (item)
            {

                // Roots and folders also update the search bar parameter for their type before
                // navigating; search items do not.
                case ViewerItemRoot<SelectEnum> i:

                    // Update the search parameter
                    SearchParameter param = new()
                    {
                        Context = i.SelectionTypes,
                        ContextId = i.TypeId
                    };

                    // Update the search bar context
                    PresenterEvents.SearchBarGetContext.PublishAsync(param);

                    // Navigate
                    PresenterEvents.ViewerNavigated.PublishAsync(i);

                    break;

                case ViewerItemFolder<SelectEnum> i:

                    // Update the search parameter
                    SearchParameter p = new()
                    {
                        Context = i.SelectionTypes,
                        ContextId = i.TypeId
                    };

                    // Update the search bar context
                    PresenterEvents.SearchBarGetContext.PublishAsync(p);

                    // Navigate
                    PresenterEvents.ViewerNavigated.PublishAsync(i);

                    break;

                // Any other item type falls through all cases and is ignored.
                case ViewerItemSearch<SelectEnum> i:

                    // Change the viewer destination
                    PresenterEvents.ViewerNavigated.PublishAsync(i);
                    break;

            }

        }

        #endregion

        #region Command Delegates

        /// <summary>
        /// OK Command Delegate
        /// </summary>
        /// <param name="p"></param>
        public void OkCommandDelegate(object p)
        {
            
            // Get the returning view model from the view
            IBrowseObjectBase item = (IBrowseObjectBase)p ?? VM.SelectedItem;

            // Complete window OK
            PresenterEvents.WindowOk.PublishAsync(item);

        }

        /// <summary>
        /// OK Permitted Delegate
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public bool OkPermittedDelegate(object p)
        {
            // Also decides whether DownOrOkCommandDelegate submits or goes down.
            return VM.SubmitPermitted;
        }

        /// <summary>
        /// Cancel Command Delegate
        /// </summary>
        /// <param name="p"></param>
        public void CancelCommandDelegate(object p)
        {
            PresenterEvents.WindowCancel.PublishAsync(null);
        }

        /// <summary>
        /// Down Command Delegate
        /// </summary>
        /// <param name="p"></param>
        public void DownCommandDelegate(object p)
        {
            PresenterEvents.ViewerNavigateDown.PublishAsync((IBrowseObjectBase)p);
        }

        /// <summary>
        /// Down OK (Enter Pressed) Command Delegate
        /// </summary>
        /// <param name="p"></param>
        public void DownOrOkCommandDelegate(object p)
        {
            // Enter submits when the selection is allowed, otherwise it tries to open the item.
            if (VM.SubmitPermitted)
            {
                OkCommandDelegate(p);
            }
            else
            {
                // Goes through the ViewerNavigateDown event rather than calling ChangePath
                // directly.
                DownCommandDelegate(p);
            }
        }

        /// <summary>
        /// Viewer Context Menu Command Delegate
        /// </summary>
        /// <param name="p"></param>
        public void ViewerContextMenuCommandDelegate(object p)
        {

            // Request list of context menu items
            PresenterEvents.ViewerContextMenuRequest.PublishAsync(VM.CurrentItem);

        }

        /// <summary>
        /// Viewer Item Context Menu Command Delegate
        /// </summary>
        /// <param name="p"></param>
        public void ViewerItemContextMenuCommandDelegate(object p)
        {

            // Request list of context menu items
            PresenterEvents.ViewerItemContextMenuRequest.PublishAsync((IBrowseObjectBase)p);

        }

        /// <summary>
        /// Delete Command Delegate
        /// </summary>
        /// <param name="p"></param>
        public void DeleteCommandDelegate(object p)
        {

            // Request deletion of the item
            PresenterEvents.ViewerItemDeleteRequest.PublishAsync((IBrowseObjectBase)p);

        }

        /// <summary>
        /// Rename Command Delegate
        /// </summary>
        /// <param name="p"></param>
        public void RenameCommandDelegate(object p)
        {
            
            // Request new name
            PresenterEvents.ViewerItemRenameRequest.PublishAsync((IBrowseObjectBase)p);

        }

        #endregion

    }
}
