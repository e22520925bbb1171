/*
 * Gives each browse-window message a typed PubSubEvent, fetched from the base class's GetPubSub
 * under the property's own name. Publishers and subscribers meet only by reading the same property
 * of the same instance, which is why the presenters share one PresenterEvents. The channels fall
 * into window requests and replies, navigation, breadcrumb state, the search bar and the viewer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Threading;
using PriraTor.Integrations.UI.BrowseWindow;
using PriraTor.Integrations.UI.BrowseWindow.ViewModels;
using PriraTor.Integrations.UI.Wpf.BrowseWindow.Events;
using PriraTor.Integrations.UI.Wpf.BrowseWindow.ViewModels;

namespace PriraTor.Integrations.UI.Wpf.BrowseWindow.Presenters
{
    /// <summary>
    /// The messages the browse window's presenters send each other, all delivered on the window's dispatcher.
    /// </summary>
    internal class PresenterEvents : PresenterEventsBase
    {
        public PresenterEvents(Dispatcher dispatcher) : base(dispatcher)
        {
        }

        public PubSubEvent<Exception> UnhandledException => GetPubSub<Exception>(nameof(UnhandledException));

        public PubSubEvent<object> WindowSetBusy => GetPubSub<object>(nameof(WindowSetBusy));
        public PubSubEvent<object> WindowSetNormal => GetPubSub<object>(nameof(WindowSetNormal));
        public PubSubEvent<IViewerItem> WindowOk => GetPubSub<IViewerItem>(nameof(WindowOk));
        public PubSubEvent<object> WindowCancel => GetPubSub<object>(nameof(WindowCancel));
        /// <summary>
        /// Request and response use separate channels, so the event itself does not tie a reply to
        /// the request it answers.
        /// </summary>
        public PubSubEvent<IViewerItem> WindowDataRequest => GetPubSub<IViewerItem>(nameof(WindowDataRequest));
        public PubSubEvent<IViewerItem> WindowSearchRequest => GetPubSub<IViewerItem>(nameof(WindowSearchRequest));
        public PubSubEvent<List<IViewerItem>> WindowDataResponse => GetPubSub<List<IViewerItem>>(nameof(WindowDataResponse));

        /// <summary>
        /// The object payload carries nothing here: the navigation bar publishes these with no
        /// argument, so a subscriber gets the signal alone.
        /// </summary>
        public PubSubEvent<object> NavigateBack => GetPubSub<object>(nameof(NavigateBack));
        public PubSubEvent<object> NavigateForward => GetPubSub<object>(nameof(NavigateForward));
        public PubSubEvent<object> NavigateRefresh => GetPubSub<object>(nameof(NavigateRefresh));

        /// <summary>
        /// ModeSelectorPresenter publishes this only when a mode is chosen through its buttons, not
        /// when ViewerNavigateDeep moves the mode.
        /// </summary>
        public PubSubEvent<IViewerItem> ModeChanged => GetPubSub<IViewerItem>(nameof(ModeChanged));
        public PubSubEvent<IViewerItem> BreadCrumbsChanged => GetPubSub<IViewerItem>(nameof(BreadCrumbsChanged));
        /// <summary>
        /// NavigationBarPresenter stores each published value, and it decides whether that
        /// presenter's back or forward command can run.
        /// </summary>
        public PubSubEvent<bool> BreadCrumbsBackPermitted => GetPubSub<bool>(nameof(BreadCrumbsBackPermitted));
        public PubSubEvent<bool> BreadCrumbsForwardPermitted => GetPubSub<bool>(nameof(BreadCrumbsForwardPermitted));

        /// <summary>
        /// SearchBarPresenter publishes its Search object on each search command after copying the
        /// typed term into it.
        /// </summary>
        public PubSubEvent<Search> SearchBarSearchRequest => GetPubSub<Search>(nameof(SearchBarSearchRequest));
        /// <summary>
        /// Add replaces only the context of the same kind and keeps the others, while Overwrite
        /// clears them all first and leaves none for a null context.
        /// </summary>
        public PubSubEvent<ISearchContext> SearchBarAddContext => GetPubSub<ISearchContext>(nameof(SearchBarAddContext));
        public PubSubEvent<ISearchContext> SearchBarOverwriteContexts => GetPubSub<ISearchContext>(nameof(SearchBarOverwriteContexts));
        /// <summary>
        /// SearchBarPresenter builds the search hint from the scope's collective description.
        /// </summary>
        public PubSubEvent<IBrowseObjectDefinitions> SearchBarSetScope => GetPubSub<IBrowseObjectDefinitions>(nameof(SearchBarSetScope));

        public PubSubEvent<IViewerItem> ViewerNavigated => GetPubSub<IViewerItem>(nameof(ViewerNavigated));
        /// <summary>
        /// A path from a root down; the viewer shows its last item and the mode selector takes its first.
        /// </summary>
        public PubSubEvent<List<IViewerItem>> ViewerNavigateDeep => GetPubSub<List<IViewerItem>>(nameof(ViewerNavigateDeep));
        public PubSubEvent<IViewerItem> ViewerNavigateDown => GetPubSub<IViewerItem>(nameof(ViewerNavigateDown));
        /// <summary>
        /// NavigationBarPresenter publishes these once when it is constructed and again on every
        /// option change.
        /// </summary>
        public PubSubEvent<SortTypes> ViewerSort => GetPubSub<SortTypes>(nameof(ViewerSort));
        public PubSubEvent<DisplayTypes> ViewerDisplay => GetPubSub<DisplayTypes>(nameof(ViewerDisplay));
        /// <summary>
        /// Two separate request and response pairs, so an answer for an item's menu and an answer
        /// for the viewer's menu arrive on different channels.
        /// </summary>
        public PubSubEvent<IViewerItem> ViewerContextMenuRequest => GetPubSub<IViewerItem>(nameof(ViewerContextMenuRequest));
        public PubSubEvent<List<IViewerContextMenuViewModel>> ViewerContextMenuResponse => GetPubSub<List<IViewerContextMenuViewModel>>(nameof(ViewerContextMenuResponse));
        public PubSubEvent<IViewerItem> ViewerItemContextMenuRequest => GetPubSub<IViewerItem>(nameof(ViewerItemContextMenuRequest));
        public PubSubEvent<List<IViewerContextMenuViewModel>> ViewerItemContextMenuResponse => GetPubSub<List<IViewerContextMenuViewModel>>(nameof(ViewerItemContextMenuResponse));
    }
}
