/*
 * Drives the browse window's item viewer: it builds the view model and its commands, subscribes to
 * presenter events, and turns navigation, search, sort, display and context-menu events into view
 * model changes or further published events. Navigation goes through ChangePath, which publishes
 * ViewerNavigated. That handler requests data for roots and parents, or a search for branches, and
 * the data response replaces and re-sorts the item view. A PropertyChanged listener keeps the
 * submit caption, submit permission and the OK command's enabled state in step with the selection
 * and the current folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;
using System.Windows.Threading;
using PriraTor.Integrations.UI.BrowseWindow.ViewModels;
using PriraTor.Integrations.UI.Wpf.BrowseWindow.Events;
using PriraTor.Integrations.UI.Wpf.BrowseWindow.ViewModels;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Integrations.UI.Wpf.BrowseWindow.Presenters
{
    internal class ViewerPresenter : Presenter
    {
		public ViewerViewModel VM { get; }

		public BreadCrumbsPresenter BreadCrumbsPresenter { get; }

		public ViewerPresenter(PresenterEvents event_manager) 
			: base(event_manager)
		{
			// OkCommand's can-execute reads SubmitPermitted, so bound controls only see changes
			// when the SubmitPermitted case below raises CanExecuteChanged.
			this.VM = new ViewerViewModel
			{
				OkCommand = new DelegateCommand<IViewerItem>(OkCommandDelegate, OkPermittedDelegate),
				CancelCommand = new DelegateCommand(CancelCommandDelegate),
				DownCommand = new DelegateCommand<IViewerItem>(DownCommandDelegate),
				DownOrOkCommand = new DelegateCommand<IViewerItem>(DownOrOkCommandDelegate),
				ViewerContextMenuCommand = new DelegateCommand(ViewerContextMenuCommandDelegate),
				ViewerItemContextMenuCommand = new DelegateCommand<IViewerItem>(ViewerItemContextMenuCommandDelegate),
			};

			this.BreadCrumbsPresenter = new BreadCrumbsPresenter(event_manager);

			this.PresenterEvents.WindowDataResponse.Subscribe(WindowDataResponseHandler);
			this.PresenterEvents.SearchBarSearchRequest.Subscribe(SearchRequestHandler);
			this.PresenterEvents.ModeChanged.Subscribe(ModeChangedHandler);
			this.PresenterEvents.ViewerNavigated.Subscribe(ViewerNavigatedHandler);
			this.PresenterEvents.ViewerNavigateDeep.Subscribe(ViewerNavigateDeepHandler);
			this.PresenterEvents.ViewerNavigateDown.Subscribe(ViewerNavigateDownHandler);
			this.PresenterEvents.ViewerDisplay.Subscribe(ViewerDisplayHandler);
			this.PresenterEvents.ViewerSort.Subscribe(ViewerSortHandler);
			this.PresenterEvents.BreadCrumbsChanged.Subscribe(BreadCrumbsChangedHandler);
			this.PresenterEvents.ViewerContextMenuResponse.Subscribe(ViewerContextMenuResponseHandler);
			this.PresenterEvents.ViewerItemContextMenuResponse.Subscribe(ViewerItemContextMenuResponseHandler);
			this.PresenterEvents.NavigateRefresh.Subscribe(NavigateRefreshHandler);

			this.VM.PropertyChanged += VM_PropertyChanged;
		}

		private void VM_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch (e.PropertyName)
			{
				// A selected item sets the caption to "Select Item" and permits submit only if it
				// CanSelect. With no selection, a selectable current folder is offered instead;
				// otherwise submit is disabled and the caption is left as it was.
				case nameof(ViewerViewModel.SelectedItem):
					if (this.VM.SelectedItem != null)
					{
						this.VM.SubmitCaption = "Select Item";
						this.VM.SubmitPermitted = this.VM.SelectedItem.CanSelect;
					}
					else
					{
						if (this.VM.SelectedItem == null && (this.VM.CurrentParent?.CanSelect ?? false))
						{
							this.VM.SubmitCaption = "Select Current Folder";
							this.VM.SubmitPermitted = true;
							break;
						}

						this.VM.SubmitPermitted = false;
					}
					break;
				case nameof(ViewerViewModel.CurrentParent):
					// A new folder with no selection offers the folder itself; otherwise the
					// caption reverts and permission follows the selection, if any.
					if (this.VM.SelectedItem == null && (this.VM.CurrentParent?.CanSelect ?? false))
					{
						this.VM.SubmitCaption = "Select Current Folder";
						this.VM.SubmitPermitted = true;
						break;
					}

					this.VM.SubmitCaption = "Select Item";
					if (this.VM.SelectedItem == null)
						this.VM.SubmitPermitted = false;
					break;
				case nameof(ViewerViewModel.SubmitPermitted):
					(this.VM.OkCommand as DelegateCommand<IViewerItem>)?.RaiseCanExecuteChanged();
					break;
				// A new sorter is built for each option change and reapplied to the current view.
				// Before any data arrives SortedItems is null, and the sorter is applied later by
				// WindowDataResponseHandler.
				case nameof(ViewerViewModel.CurrentSortOption):
					this.VM.ItemSorter = new ViewSorter(this.VM.CurrentSortOption);
					if (this.VM.SortedItems != null)
					{
						this.VM.SortedItems.CustomSort = this.VM.ItemSorter;
						this.VM.SortedItems.Refresh();
					}
					break;
			}
		}

		public void WindowDataResponseHandler(List<IViewerItem> items)
		{
			this.VM.CurrentItems = items;

			// Each new list gets its own default view, so the current sorter must be assigned
			// again every time data arrives. A List's default view is a ListCollectionView, which
			// makes the cast hold.
			this.VM.SortedItems = (ListCollectionView)CollectionViewSource.GetDefaultView(this.VM.CurrentItems);
			this.VM.SortedItems.CustomSort = this.VM.ItemSorter;
			this.VM.SortedItems.Refresh();
		}

		public void ViewerNavigatedHandler(IViewerItem item)
		{
			this.VM.CurrentItem = item;
			this.VM.SelectedItem = null;

			// Roots and parents become CurrentParent and have their contents requested. Branches
			// keep the previous CurrentParent and trigger a search request instead.
			if (this.VM.CurrentItem.ContainerType != ContainerTypes.Branch)
			{
				this.VM.CurrentParent = item;
				this.PresenterEvents.WindowDataRequest.PublishAsync(this.VM.CurrentItem);
			}
			else
			{
				this.PresenterEvents.WindowSearchRequest.PublishAsync(this.VM.CurrentItem);
			}
		}

		/// <summary>
		/// Wrapping the search as a viewer item sends it down the same ViewerNavigated path as
		/// folder navigation. Its ContainerType then decides whether a data request or a search
		/// request follows.
		/// </summary>
		public void SearchRequestHandler(Search search)
		{
			var item = new ViewerItemSearchViewModel(search);
			this.PresenterEvents.ViewerNavigated.PublishAsync(item);
		}

		public void ModeChangedHandler(IViewerItem item)
		{
			if (item != null)
			{
				this.ChangePath(item);
			}
		}

		/// <summary>
		/// Only the deepest item is navigated to. An empty list gives null, which ChangePath
		/// ignores.
		/// </summary>
		public void ViewerNavigateDeepHandler(List<IViewerItem> items) => this.ChangePath(items.LastOrDefault());

		/// <summary>
		/// Always issues a data request for CurrentItem, whatever its ContainerType.
		/// </summary>
		public void NavigateRefreshHandler(object args) => this.PresenterEvents.WindowDataRequest.PublishAsync(this.VM.CurrentItem);

		public void ViewerNavigateDownHandler(IViewerItem items) =>  this.ChangePath(items);

		/// <summary>
		/// Changing the display mode also drops the current selection.
		/// </summary>
		public void ViewerDisplayHandler(DisplayTypes type)
		{
			this.VM.CurrentDisplayOption = type;
			this.VM.SelectedItem = null;
		}

		public void ViewerSortHandler(SortTypes type) => this.VM.CurrentSortOption = type;

		public void BreadCrumbsChangedHandler(IViewerItem item) => this.ChangePath(item);

		public void ViewerContextMenuResponseHandler(List<IViewerContextMenuViewModel> items)
		{
			// A null or empty response leaves the menu closed and its previous items untouched.
			if (items != null && items.Any())
			{
				this.VM.ViewerContextMenuItems = items;
				this.VM.ViewerContextMenuOpen = true;
			}
		}

		public void ViewerItemContextMenuResponseHandler(List<IViewerContextMenuViewModel> items)
		{
			if (items != null && items.Any())
			{
				this.VM.ViewerItemContextMenuItems = items;
				this.VM.ViewerItemContextMenuOpen = true;
			}
		}

		/// <summary>
		/// Root items replace the search bar's contexts and parent items add one, each built from
		/// the item's Tag and Id; branch items only navigate. For a null item or any other
		/// container type, nothing happens.
		/// </summary>
		public void ChangePath(IViewerItem item)
		{
			switch (item?.ContainerType)
			{
				case ContainerTypes.Root:
					var rootContext = new SearchContext
					{
						Context = item.Tag,
						ContextId = item.Id
					};

					this.PresenterEvents.SearchBarOverwriteContexts.PublishAsync(rootContext);
					this.PresenterEvents.ViewerNavigated.PublishAsync(item);

					break;
				case ContainerTypes.Parent:
					var parentContext = new SearchContext
					{
						Context = item.Tag,
						ContextId = item.Id
					};

					this.PresenterEvents.SearchBarAddContext.PublishAsync(parentContext);
					this.PresenterEvents.ViewerNavigated.PublishAsync(item);

					break;
				case ContainerTypes.Branch:
					this.PresenterEvents.ViewerNavigated.PublishAsync(item);

					break;
			}
            
		}



        /// <summary>
        /// The OK target falls back from the command parameter to the selection, then to the
        /// current folder. This last fallback matches the "Select Current Folder" caption.
        /// </summary>
        public void OkCommandDelegate(IViewerItem item) => this.PresenterEvents.WindowOk.PublishAsync(item ?? this.VM.SelectedItem ?? this.VM.CurrentParent);
        public bool OkPermittedDelegate(IViewerItem item) => this.VM.SubmitPermitted;
        public void CancelCommandDelegate() => this.PresenterEvents.WindowCancel.PublishAsync(null);
        public void DownCommandDelegate(IViewerItem item) => this.PresenterEvents.ViewerNavigateDown.PublishAsync(item);
		/// <summary>
		/// SubmitPermitted reflects the state set by the SelectedItem and CurrentParent cases, not
		/// the passed item itself. Depending on it, the item is either submitted or entered.
		/// </summary>
		public void DownOrOkCommandDelegate(IViewerItem item)
		{
			if (this.VM.SubmitPermitted)
			{
				this.PresenterEvents.WindowOk.PublishAsync(item);
			}
			else
			{
				this.PresenterEvents.ViewerNavigateDown.PublishAsync(item);
			}
		}

        /// <summary>
        /// Both context-menu commands only publish a request; the matching response handlers fill
        /// the items and open the menu.
        /// </summary>
        public void ViewerContextMenuCommandDelegate() => this.PresenterEvents.ViewerContextMenuRequest.PublishAsync(this.VM.CurrentItem);

        public void ViewerItemContextMenuCommandDelegate(IViewerItem item) => this.PresenterEvents.ViewerItemContextMenuRequest.PublishAsync(item);
    }
}
