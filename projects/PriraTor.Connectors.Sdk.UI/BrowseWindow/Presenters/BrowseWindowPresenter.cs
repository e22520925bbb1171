/*
 * Drives a browse dialog. The presenter owns a PresenterEvents bus, shares it with its child
 * presenters, and wires that bus to a mediator supplied by the host. The mediator must implement
 * IBrowseWindowBaseMediator. Search and multi-root support are switched on only when it also
 * implements the search or multi-root interfaces; otherwise those presenters and mediators stay
 * null. UI actions arrive as bus events, and each handler forwards them to the mediator. Results
 * go back out as response events, with WindowSetBusy and WindowSetNormal around the asynchronous
 * calls. Ok and Cancel store the chosen item and set the window's DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;
using PriraTor.Connectors.Sdk.UI.Shared.Common;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters
{
    public class BrowseWindowPresenter : Presenter, IBrowseWindowPresenter
    {
        /// <summary>
        /// Every other constructor chains down to this one, so all presenters created below share
        /// this one bus, which is bound to the given dispatcher.
        /// </summary>
        public BrowseWindowPresenter(Dispatcher dispatcher) : base(new PresenterEvents(dispatcher)) { }

        /// <summary>
        /// Builds the view model and child presenters, then checks which mediator interfaces are
        /// present; it attaches no view, since AttachView is called only by the window
        /// constructors.
        /// </summary>
        public BrowseWindowPresenter(object mediator, Dispatcher dispatcher) : this(dispatcher)
        {
            VM = new BrowseWindowViewModel
            {
                BackCommand = new DelegateCommand(NavigateBack),
                ForwardCommand = new DelegateCommand(NavigateForward),
                RefreshCommand = new DelegateCommand(NavigateRefresh),
                CancelCommand = new DelegateCommand(WindowCancel)
            };

            // The navigation bar is created before the mediator is checked, and its constructor
            // already publishes the initial sort and display options on the shared bus.
            NavigationBarPresenter = new NavigationBarPresenter(PresenterEvents);
            ViewerPresenter = new ViewerPresenter(PresenterEvents);

            // Check for implementation of mediator, throw error and exit if missing
            if (mediator is IBrowseWindowBaseMediator baseMediator)
            {
                this.BaseMediator = baseMediator;
                VM.WindowTitle = BaseMediator.WindowTitle;

                // Subscribe to base mediator events
                PresenterEvents.UnhandledException.Subscribe(BaseMediator.LogException);
                // Back and forward availability reaches the mediator here and, through the same
                // events, NavigationBarPresenter's own subscriptions.
                PresenterEvents.BreadCrumbsBackPermitted.Subscribe(BaseMediator.UpdateBackPermitted);
                PresenterEvents.BreadCrumbsForwardPermitted.Subscribe(BaseMediator.UpdateForwardPermitted);
            }
            else
            {
                // A null mediator also fails the pattern match above, so both null and a mediator
                // without the base interface end here.
                throw new ArgumentNullException(nameof(mediator));
            }

            // Check for implementation of search mediator
            if (mediator is IBrowseWindowSearchMediator searchMediator)
            {
                // SearchMediator and SearchBarPresenter stay null unless this branch runs.
                SearchMediator = searchMediator;
                SearchBarPresenter = new SearchBarPresenter(PresenterEvents);

                // Adding or overwriting a search-bar context also triggers GetSearchScope, whose
                // result returns to SearchBarPresenter through SearchBarSetScope.
                PresenterEvents.WindowSearchRequest.Subscribe(Search);
                PresenterEvents.SearchBarAddContext.Subscribe(GetSearchScope);
                PresenterEvents.SearchBarOverwriteContexts.Subscribe(GetSearchScope);
            }

            // Check for implementation of multiroot mediator
            if (mediator is IBrowseWindowMultiRootMediator multiRootMediator)
            {
                // Must be assigned before GetRoots, which calls MultiRootMediator.
                MultiRootMediator = multiRootMediator;
                // GetRoots returns null when the mediator call fails, after publishing the failure
                // on UnhandledException.
                List<ViewerItem> roots = GetRoots();
                ModeSelectorPresenter = new ModeSelectorPresenter(PresenterEvents, roots);
            }

            // Subscribe to events
            PresenterEvents.WindowDataRequest.Subscribe(GetData);
            PresenterEvents.WindowOk.Subscribe(Ok);
            PresenterEvents.WindowCancel.Subscribe(Cancel);
            PresenterEvents.WindowSetBusy.Subscribe(SetBusyHandler);
            PresenterEvents.WindowSetNormal.Subscribe(SetNormalHandler);
            PresenterEvents.ViewerContextMenuRequest.Subscribe(GetViewerContextMenu);
            PresenterEvents.ViewerItemContextMenuRequest.Subscribe(GetViewerItemContextMenu);
            PresenterEvents.ViewerItemDeleteRequest.Subscribe(DeleteObject);
            PresenterEvents.ViewerItemRenameRequest.Subscribe(RenameObject);
        }

        /// <summary>
        /// Attaches the window as the view first, so the mediator receives a presenter whose view
        /// is already set.
        /// </summary>
        public BrowseWindowPresenter(Window parent, object mediator) : this(mediator, parent.Dispatcher)
        {
            AttachView(parent);
            BaseMediator.AttachParent(this);
        }

        /// <summary>
        /// After wiring is complete, pushes the initial sort, display and root folder onto the bus.
        /// </summary>
        public BrowseWindowPresenter(Window parent, object mediator, string root_folder_id = null) : this(parent, mediator)
        {
            UpdatePubSub(root_folder_id);
        }

        /// <summary>
        /// Creates a new BrowseWindow for a host that supplies only a mediator.
        /// </summary>
        public BrowseWindowPresenter(IBrowseWindowBaseMediator mediator, string root_folder_id = null) :
            this(new BrowseWindow(), mediator, root_folder_id)
        {
        }

        /// <summary>
        /// Publishes the navigation bar's current sort and display options, then navigates to the
        /// root folder; an empty id is treated like null, so "" ends in GotoRootFolder(null).
        /// </summary>
        public void UpdatePubSub(string root_folder_id = null)
        {
            // Publish initial sort option
            PresenterEvents.ViewerSort.PublishAsync(NavigationBarPresenter.VM.CurrentSortOption);

            // Publish initial display option
            PresenterEvents.ViewerDisplay.PublishAsync(NavigationBarPresenter.VM.CurrentDisplayOption);

            // Publish initial root folder location
            if (!String.IsNullOrEmpty(root_folder_id))
            {
                GotoRootFolder(root_folder_id);
            }
            else
            {
                GotoRootFolder();
            }
        }

        /// <summary>
        /// Set once in the constructor; its commands route the window's back, forward, refresh and
        /// cancel buttons onto the bus.
        /// </summary>
        public BrowseWindowViewModel VM { get; }

        public NavigationBarPresenter NavigationBarPresenter { get; }
        public SearchBarPresenter SearchBarPresenter { get; }
        public ModeSelectorPresenter ModeSelectorPresenter { get; }
        public ViewerPresenter ViewerPresenter { get; }

        /// <summary>
        /// Always non-null after construction; the search and multi-root mediators may be null.
        /// </summary>
        public IBrowseWindowBaseMediator BaseMediator { get; }
        public IBrowseWindowSearchMediator SearchMediator { get; }
        public IBrowseWindowMultiRootMediator MultiRootMediator { get; }

        /// <summary>
        /// Ok sets this to the confirmed item and Cancel sets it to null, so a caller can read it
        /// once the dialog closes.
        /// </summary>
        public IViewerItem SelectedItem { get; set; }

        /// <summary>
        /// Blocks on GetRootsAsync and casts each root to ViewerItem; a root of another type throws
        /// InvalidCastException, which lands in the second catch and yields null.
        /// </summary>
        public List<ViewerItem> GetRoots()
        {
            try
            {
                PresenterEvents.WindowSetBusy.PublishAsync();
                // GetResult rethrows the task's own exception rather than wrapping it in an
                // AggregateException.
                List<ViewerItem> roots = MultiRootMediator.GetRootsAsync().GetAwaiter().GetResult().Cast<ViewerItem>().ToList();
                PresenterEvents.WindowSetNormal.PublishAsync();
                return roots;
            }
            catch (AggregateException aggregateException)
            {
                // Flatten merges nested aggregates, and InnerException is the first of the
                // flattened inner exceptions; that one is published.
                PresenterEvents.UnhandledException.PublishAsync(aggregateException.Flatten().InnerException);
            }
            catch (Exception exception)
            {
                PresenterEvents.UnhandledException.PublishAsync(exception);
            }

            return null;
        }

        /// <summary>
        /// Asks the mediator for the item list for the start folder (null, or the id passed on from
        /// UpdatePubSub) and publishes it as ViewerNavigateDeep; ModeSelectorPresenter, when
        /// present, takes the first item as the active mode.
        /// </summary>
        public void GotoRootFolder(string root_folder_id = null)
        {
            try
            {
                // Get roots list from business layer
                List<IViewerItem> roots = BaseMediator.GotoRootFolderAsync(root_folder_id).GetAwaiter().GetResult();

                // Broadcast event
                PresenterEvents.ViewerNavigateDeep.PublishAsync(roots);
            }
            catch (Exception exception)
            {
                PresenterEvents.UnhandledException.PublishAsync(exception);
            }
        }

        /// <summary>
        /// Handles WindowDataRequest as async void: the result travels back as WindowDataResponse
        /// rather than as a return value, and every exception is published rather than rethrown, so
        /// none escapes the void method.
        /// </summary>
        public async void GetData(IViewerItem item)
        {
            try
            {
                PresenterEvents.WindowSetBusy.PublishAsync();
                var data = await BaseMediator.GetDataAsync(item);
                PresenterEvents.WindowDataResponse.PublishAsync(data);
            }
            catch (AggregateException aggregateException)
            {
                PresenterEvents.UnhandledException.PublishAsync(aggregateException.Flatten().InnerException);
            }
            catch (Exception exception)
            {
                PresenterEvents.UnhandledException.PublishAsync(exception);
            }
            finally
            {
                // Busy is cleared whether or not the request succeeds.
                PresenterEvents.WindowSetNormal.PublishAsync();
            }
        }

        /// <summary>
        /// Same busy, response and normal sequence as GetData, but the items come from
        /// SearchMediator; it is subscribed only when SearchMediator was set.
        /// </summary>
        public async void Search(IViewerItem item)
        {
            try
            {
                PresenterEvents.WindowSetBusy.PublishAsync();
                List<IViewerItem> data = await SearchMediator.SearchAsync(item);
                PresenterEvents.WindowDataResponse.PublishAsync(data);
            }
            catch (AggregateException aggregateException)
            {
                PresenterEvents.UnhandledException.PublishAsync(aggregateException.Flatten().InnerException);
            }
            catch (Exception exception)
            {
                PresenterEvents.UnhandledException.PublishAsync(exception);
            }
            finally
            {
                PresenterEvents.WindowSetNormal.PublishAsync();
            }
        }

        /// <summary>
        /// The scope goes out as SearchBarSetScope, where SearchBarPresenter stores it and rebuilds
        /// its hint.
        /// </summary>
        public async void GetSearchScope(SearchContext context)
        {
            try
            {
                PresenterEvents.WindowSetBusy.PublishAsync();
                BrowseObjectDefinitions scope = await SearchMediator.GetSearchScopeAsync(context);
                PresenterEvents.SearchBarSetScope.PublishAsync(scope);
            }
            catch (AggregateException aggregateException)
            {
                PresenterEvents.UnhandledException.PublishAsync(aggregateException.Flatten().InnerException);
            }
            catch (Exception exception)
            {
                PresenterEvents.UnhandledException.PublishAsync(exception);
            }
            finally
            {
                PresenterEvents.WindowSetNormal.PublishAsync();
            }
        }

        /// <summary>
        /// Synchronous: the mediator builds the menu for the given item, and the result goes out as
        /// ViewerContextMenuResponse.
        /// </summary>
        public void GetViewerContextMenu(IViewerItem item)
        {
            try
            {
                var data = BaseMediator.GetViewerContextMenu(item);
                PresenterEvents.ViewerContextMenuResponse.PublishAsync(data);
            }
            catch (AggregateException aggregateException)
            {
                PresenterEvents.UnhandledException.PublishAsync(aggregateException.Flatten().InnerException);
            }
            catch (Exception exception)
            {
                PresenterEvents.UnhandledException.PublishAsync(exception);
            }
        }

        public void GetViewerItemContextMenu(IViewerItem item)
        {
            try
            {
                List<ViewerContextMenuViewModel> data = BaseMediator.GetViewerItemContextMenu(item);
                PresenterEvents.ViewerItemContextMenuResponse.PublishAsync(data);
            }
            catch (AggregateException aggregateException)
            {
                PresenterEvents.UnhandledException.PublishAsync(aggregateException.Flatten().InnerException);
            }
            catch (Exception exception)
            {
                PresenterEvents.UnhandledException.PublishAsync(exception);
            }
        }

        /// <summary>
        /// The delete runs through the view's dispatcher; the returned task is awaited as well,
        /// so exceptions from DeleteObjectAsync reach these catch blocks.
        /// </summary>
        public async void DeleteObject(IViewerItem browse_item)
        {
            try
            {
                // InvokeAsync<Task> yields the lambda's Task once the dispatcher runs it; the
                // second await waits for that Task to finish.
                await (await View.Dispatcher.InvokeAsync<Task>(async () =>
                {
                    await BaseMediator.DeleteObjectAsync(browse_item);
                }));
            }
            catch (AggregateException aggregateException)
            {
                PresenterEvents.UnhandledException.PublishAsync(aggregateException.Flatten().InnerException);
            }
            catch (Exception exception)
            {
                PresenterEvents.UnhandledException.PublishAsync(exception);
            }
        }

        /// <summary>
        /// Same dispatch pattern as DeleteObject, with the same exception handling.
        /// </summary>
        public async void RenameObject(IViewerItem browse_item)
        {
            try
            {
                await (await View.Dispatcher.InvokeAsync<Task>(async () =>
                {
                    await BaseMediator.RenameObjectAsync(browse_item);
                }));

            }
            catch (AggregateException aggregateException)
            {
                PresenterEvents.UnhandledException.PublishAsync(aggregateException.Flatten().InnerException);
            }
            catch (Exception exception)
            {
                PresenterEvents.UnhandledException.PublishAsync(exception);
            }
        }

        /// <summary>
        /// SelectedItem is set before DialogResult, because setting DialogResult on a window shown
        /// with ShowDialog closes it and returns control to the caller.
        /// </summary>
        public void Ok(IViewerItem item)
        {
            SelectedItem = item;
            View.DialogResult = true;
        }

        public void Cancel(object args)
        {
            SelectedItem = null;
            View.DialogResult = false;
        }

        /// <summary>
        /// IsBusy is a single flag, not a count: with two requests running, the first SetNormal
        /// clears it while the other is still pending.
        /// </summary>
        public void SetBusyHandler(object args)
        {
            VM.IsBusy = true;
        }

        public void SetNormalHandler(object args)
        {
            VM.IsBusy = false;
        }

        /// <summary>
        /// Cancel is not called directly; it runs as the subscriber to the WindowCancel event
        /// published here.
        /// </summary>
        public void WindowCancel()
        {
            PresenterEvents.WindowCancel.PublishAsync();
        }

        public void NavigateRefresh()
        {
            PresenterEvents.NavigateRefresh.PublishAsync();
        }

        public void NavigateForward()
        {
            PresenterEvents.NavigateForward.PublishAsync();
        }

        /// <summary>
        /// Back, forward and refresh only publish events; the navigation itself is done by the
        /// subscribers to those events.
        /// </summary>
        public void NavigateBack()
        {
            PresenterEvents.NavigateBack.PublishAsync();
        }
    }
}
