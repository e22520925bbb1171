/*
 * Gathers, as typed properties, the publish/subscribe channels that the browse window's presenters
 * use to talk to each other. Each property calls the base class's GetPubSub on every read instead
 * of storing a channel here, and the Dispatcher given to the constructor is passed to the base
 * class. Several channels come in request/response pairs, such as WindowDataRequest with
 * WindowDataResponse and the two context-menu pairs. The payload type of each property fixes what
 * its subscribers receive.
 */
using PriraTor.Connectors.Sdk.UI.Shared.Common;
using PriraTor.Connectors.Sdk.UI.Shared.Common.Presenters;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;
using System;
using System.Collections.Generic;
using System.Windows.Threading;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters
{
	public class PresenterEvents : PresenterEventsBase
	{
		/// <summary>
		/// ModeSelectorPresenter publishes the newly chosen mode here whenever its view model's
		/// BrowseMode changes.
		/// </summary>
		public PubSubEvent<IBrowseObjectBase> ModeChanged => GetPubSub<IBrowseObjectBase>();

		public PubSubEvent<IBrowseObjectBase> BreadCrumbsChanged => GetPubSub<IBrowseObjectBase>();

		public PubSubEvent<bool> BreadCrumbsBackPermitted => GetPubSub<bool>();

		public PubSubEvent<bool> BreadCrumbsForwardPermitted => GetPubSub<bool>();

		public PubSubEvent<IBrowseObjectBase> WindowDataRequest => GetPubSub<IBrowseObjectBase>();

		public PubSubEvent<IBrowseObjectBase> WindowSearchRequest => GetPubSub<IBrowseObjectBase>();

		public PubSubEvent<List<IBrowseObjectBase>> WindowDataResponse => GetPubSub<List<IBrowseObjectBase>>();

		public PubSubEvent<IBrowseObjectBase> WindowOk => GetPubSub<IBrowseObjectBase>();

		public PubSubEvent<object> WindowCancel => GetPubSub<object>();

		public PubSubEvent<object> WindowSetBusy => GetPubSub<object>();

		public PubSubEvent<object> WindowSetNormal => GetPubSub<object>();

        public PubSubEvent<Exception> UnhandledException => GetPubSub<Exception>();

        public PubSubEvent<object> NavigateForward => GetPubSub<object>();

		public PubSubEvent<object> NavigateBack => GetPubSub<object>();

		public PubSubEvent<object> NavigateRefresh => GetPubSub<object>();

		public PresenterEvents(Dispatcher dispatcher) : base(dispatcher)
		{

		}

		public PubSubEvent<object> SearchBarSearchRequest => GetPubSub<object>();

		public PubSubEvent<SearchParameter> SearchBarGetContext => GetPubSub<SearchParameter>();

		public PubSubEvent<Enum> SearchBarSetContext => GetPubSub<Enum>();		

		public PubSubEvent<IBrowseObjectBase> ViewerItemDeleteRequest => GetPubSub<IBrowseObjectBase>();

		public PubSubEvent<IBrowseObjectBase> ViewerItemRenameRequest => GetPubSub<IBrowseObjectBase>();

		public PubSubEvent<IBrowseObjectBase> ViewerContextMenuRequest => GetPubSub<IBrowseObjectBase>();

		/// <summary>
		/// Its payload type matches ViewerViewModel.ViewerContextMenuItems, and
		/// ViewerItemContextMenuResponse's matches ViewerItemContextMenuItems.
		/// </summary>
		public PubSubEvent<List<ViewerContextMenuViewModel>> ViewerContextMenuResponse => GetPubSub<List<ViewerContextMenuViewModel>>();

		public PubSubEvent<IBrowseObjectBase> ViewerItemContextMenuRequest => GetPubSub<IBrowseObjectBase>();

		public PubSubEvent<List<ViewerContextMenuViewModel>> ViewerItemContextMenuResponse => GetPubSub<List<ViewerContextMenuViewModel>>();		

		public PubSubEvent<IBrowseObjectBase> ViewerNavigated => GetPubSub<IBrowseObjectBase>();

		/// <summary>
		/// ModeSelectorPresenter subscribes and takes the first element as the current mode, so an
		/// empty list makes its handler throw.
		/// </summary>
		public PubSubEvent<List<IBrowseObjectBase>> ViewerNavigateDeep => GetPubSub<List<IBrowseObjectBase>>();

		public PubSubEvent<IBrowseObjectBase> ViewerNavigateDown => GetPubSub<IBrowseObjectBase>();

		public PubSubEvent<SortTypes> ViewerSort => GetPubSub<SortTypes>();

		public PubSubEvent<DisplayTypes> ViewerDisplay => GetPubSub<DisplayTypes>();
	}
}
