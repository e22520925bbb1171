/*
 * Declares the named channels the browse window's presenters use to talk to each other. Each
 * property fetches a PubSubEvent through GetPubSub on PresenterEventsBase, keyed by the property's
 * own name via nameof. A publisher and a subscriber therefore meet only by reading the same
 * property on the same PresenterEvents instance. The generic argument fixes the payload each
 * channel carries.
 */
using System;
using System.Collections.Generic;
using System.Windows.Threading;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;
using PriraTor.Connectors.Sdk.UI.Shared.Common;
using PriraTor.Connectors.Sdk.UI.Shared.Common.Presenters;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters
{
    /// <summary>
    /// The messages the browse window's presenters send each other, all delivered on the window's dispatcher.
    /// </summary>
    public class PresenterEvents : PresenterEventsBase
    {
        /// <summary>
        /// The dispatcher goes to the base class, which uses it for the delivery on the window's
        /// thread.
        /// </summary>
        public PresenterEvents(Dispatcher dispatcher) : base(dispatcher)
        {
        }

        /// <summary>
        /// Carries exceptions that reach the presenters unhandled.
        /// </summary>
        public PubSubEvent<Exception> UnhandledException => GetPubSub<Exception>(nameof(UnhandledException));

        /// <summary>
        /// Window traffic: the request events carry the folder or search to load, and
        /// ViewerPresenter shows the list that arrives in WindowDataResponse, treating null as
        /// empty. WindowOk carries the chosen item.
        /// </summary>
        public PubSubEvent<object> WindowSetBusy => GetPubSub<object>(nameof(WindowSetBusy));
        public PubSubEvent<object> WindowSetNormal => GetPubSub<object>(nameof(WindowSetNormal));
        public PubSubEvent<IViewerItem> WindowOk => GetPubSub<IViewerItem>(nameof(WindowOk));
        public PubSubEvent<object> WindowCancel => GetPubSub<object>(nameof(WindowCancel));
        public PubSubEvent<IViewerItem> WindowDataRequest => GetPubSub<IViewerItem>(nameof(WindowDataRequest));
        public PubSubEvent<IViewerItem> WindowSearchRequest => GetPubSub<IViewerItem>(nameof(WindowSearchRequest));
        public PubSubEvent<List<IViewerItem>> WindowDataResponse => GetPubSub<List<IViewerItem>>(nameof(WindowDataResponse));

        /// <summary>
        /// The back and forward events carry no payload; BreadCrumbsPresenter resolves them against
        /// the current crumb. NavigateRefresh makes ViewerPresenter request the current item's data
        /// again.
        /// </summary>
        public PubSubEvent<object> NavigateBack => GetPubSub<object>(nameof(NavigateBack));
        public PubSubEvent<object> NavigateForward => GetPubSub<object>(nameof(NavigateForward));
        public PubSubEvent<object> NavigateRefresh => GetPubSub<object>(nameof(NavigateRefresh));

        public PubSubEvent<IViewerItem> ModeChanged => GetPubSub<IViewerItem>(nameof(ModeChanged));
        /// <summary>
        /// BreadCrumbsChanged carries the item to go to. The two flag events carry whether back and
        /// forward are possible, and BreadCrumbsPresenter publishes them whenever its view model
        /// changes them.
        /// </summary>
        public PubSubEvent<IViewerItem> BreadCrumbsChanged => GetPubSub<IViewerItem>(nameof(BreadCrumbsChanged));
        public PubSubEvent<bool> BreadCrumbsBackPermitted => GetPubSub<bool>(nameof(BreadCrumbsBackPermitted));
        public PubSubEvent<bool> BreadCrumbsForwardPermitted => GetPubSub<bool>(nameof(BreadCrumbsForwardPermitted));

        /// <summary>
        /// ViewerPresenter turns the search bar's request into a navigation to a ViewerItemSearch.
        /// It publishes the context events from ChangePath as the path moves: a root overwrites the
        /// contexts and a folder adds one.
        /// </summary>
        public PubSubEvent<ViewModels.Search> SearchBarSearchRequest => GetPubSub<ViewModels.Search>(nameof(SearchBarSearchRequest));
        public PubSubEvent<SearchContext> SearchBarAddContext => GetPubSub<SearchContext>(nameof(SearchBarAddContext));
        public PubSubEvent<SearchContext> SearchBarOverwriteContexts => GetPubSub<SearchContext>(nameof(SearchBarOverwriteContexts));
        public PubSubEvent<BrowseObjectDefinitions> SearchBarSetScope => GetPubSub<BrowseObjectDefinitions>(nameof(SearchBarSetScope));

        /// <summary>
        /// ViewerPresenter.ChangePath and a search request publish this event, and ViewerPresenter
        /// and BreadCrumbsPresenter both move on it; ModeChanged, ViewerNavigateDown and
        /// BreadCrumbsChanged reach it only through ChangePath.
        /// </summary>
        public PubSubEvent<IViewerItem> ViewerNavigated => GetPubSub<IViewerItem>(nameof(ViewerNavigated));
        /// <summary>
        /// A path from a root down; the viewer shows its last item and the mode selector takes its first.
        /// </summary>
        public PubSubEvent<List<IViewerItem>> ViewerNavigateDeep => GetPubSub<List<IViewerItem>>(nameof(ViewerNavigateDeep));
        public PubSubEvent<IViewerItem> ViewerNavigateDown => GetPubSub<IViewerItem>(nameof(ViewerNavigateDown));
        /// <summary>
        /// ViewerPresenter stores the sort and display choices in its view model; a new sort option
        /// re-sorts the shown list.
        /// </summary>
        public PubSubEvent<SortTypes> ViewerSort => GetPubSub<SortTypes>(nameof(ViewerSort));
        public PubSubEvent<DisplayTypes> ViewerDisplay => GetPubSub<DisplayTypes>(nameof(ViewerDisplay));
        /// <summary>
        /// ViewerPresenter publishes each request from its commands and opens the matching menu
        /// only when the response list has items.
        /// </summary>
        public PubSubEvent<IViewerItem> ViewerContextMenuRequest => GetPubSub<IViewerItem>(nameof(ViewerContextMenuRequest));
        public PubSubEvent<List<ViewerContextMenuViewModel>> ViewerContextMenuResponse => GetPubSub<List<ViewerContextMenuViewModel>>(nameof(ViewerContextMenuResponse));
        public PubSubEvent<IViewerItem> ViewerItemContextMenuRequest => GetPubSub<IViewerItem>(nameof(ViewerItemContextMenuRequest));
        public PubSubEvent<List<ViewerContextMenuViewModel>> ViewerItemContextMenuResponse => GetPubSub<List<ViewerContextMenuViewModel>>(nameof(ViewerItemContextMenuResponse));
        public PubSubEvent<IViewerItem> ViewerItemDeleteRequest => GetPubSub<IViewerItem>(nameof(ViewerItemDeleteRequest));
        public PubSubEvent<IViewerItem> ViewerItemRenameRequest => GetPubSub<IViewerItem>(nameof(ViewerItemRenameRequest));
    }
}
