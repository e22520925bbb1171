/*
 * Drives a browse dialog. The constructor checks the mediator object and keeps whichever of the
 * base, search and multi-root interfaces it implements. It then builds the window view model and
 * sub-presenters, subscribes handlers on the shared PresenterEvents bus and navigates to a root
 * folder. Requests arrive as events; each handler calls the mediator, blocks on the returned task
 * and publishes the result as another event, with busy and normal events around slow calls.
 * Failures are published on UnhandledException, which is wired to the mediator's LogException, and
 * Ok or Cancel sets SelectedItem and the window's DialogResult.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;
using PriraTor.Connectors.Sdk.UI.Shared.Common;
using PriraTor.Connectors.Sdk.UI.Shared.Common.Presenters;
using PriraTor.Connectors.Sdk.UI.Shared.Common.ViewModels;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters
{
    internal class BrowseWindowPresenter<SelectEnum> : Presenter, IBrowseWindowPresenter<SelectEnum> where SelectEnum : Enum
    {
        #region Properties
        #region Presenter

        /// <summary>
        /// Stays null until Ok stores the chosen item; Cancel sets it back to null, so a caller
        /// reading it after a cancelled dialog gets null.
        /// </summary>
        private IBrowseObjectBase _selectedItem = null;
        public IBrowseObjectBase SelectedItem { get => _selectedItem; set => _selectedItem = value; }

        #endregion
        #region Mediators

        /// <summary>
        /// The same value is handed to the ViewerPresenter in the constructor.
        /// </summary>
        public SelectEnum PermittedSelection { get; }
        public IBrowseWindowBaseMediator<SelectEnum> BaseMediator { get; }
        /// <summary>
        /// Both optional mediators stay null when the mediator object does not implement their
        /// interface, and the matching sub-presenter and handlers are then never created.
        /// </summary>
        public IBrowseWindowSearchMediator SearchMediator { get; }
        public IBrowseWindowMultiRootMediator MultiRootMediator { get; }

        #endregion
        #region ViewModels

        public BrowseWindowViewModel VM { get; }

        #endregion
        #region Sub-Presenters

        public NavigationBarPresenter NavigationBarPresenter { get; }
        public SearchBarPresenter<SelectEnum> SearchBarPresenter { get; }
        public ModeSelectorPresenter<SelectEnum> ModeSelectorPresenter { get; }

        public ViewerPresenter<SelectEnum> ViewerPresenter { get; }

        #endregion
        #endregion
        #region Constructors

        /// <summary>
        /// The mediator is taken as object so one instance can be tested for each optional
        /// interface. A null mediator also fails the pattern match and so raises
        /// ArgumentNullException. The event bus is bound to the parent window's Dispatcher.
        /// </summary>
        public BrowseWindowPresenter(Window parent, object mediator, SelectEnum selection_type, string root_folder_id = null)
        : base(new PresenterEvents(parent.Dispatcher))
        {
            // Check that the mediator object is attached and assign if it is, if not we raise an exception.
            if (mediator is IBrowseWindowBaseMediator<SelectEnum> base_mediator)
                BaseMediator = base_mediator;
            else
                throw new ArgumentNullException(nameof(mediator));

            // Check if the mediator is a search mediator, if it is then assign as sub-mediator.
            if (mediator is IBrowseWindowSearchMediator search_mediator)
                SearchMediator = search_mediator;

            // Check if the mediator is a multi-root mediator, if it is then assign as sub-mediator.
            if (mediator is IBrowseWindowMultiRootMediator multi_root_mediator)
                MultiRootMediator = multi_root_mediator;

            // Set the item types that the dialog is interested in as input and output.
            PermittedSelection = selection_type;

            // Attach the viewer to the presenter so we can reference events.
            AttachView(parent);
            // It's a bit backwards but we need to pass the presenter back into the mediator so
            // the mediator has access to the pub-sub.
            BaseMediator.AttachParent(this);

            // Setup the main window view-model.
            VM = new BrowseWindowViewModel();
            // Read after AttachParent, so the mediator already holds this presenter when it
            // supplies the title.
            VM.WindowTitle = BaseMediator.WindowTitle;
            VM.BackCommand = new RelayCommand(BackCommandDelegate);
            VM.ForwardCommand = new RelayCommand(ForwardCommandDelegate);
            VM.RefreshCommand = new RelayCommand(RefreshCommandDelegate);
            VM.CancelCommand = new RelayCommand(CancelCommandDelegate);

            // Create all of the presenters that we need.
            NavigationBarPresenter = new NavigationBarPresenter(PresenterEvents);
            // The search bar and the search handlers exist only with a search mediator, so Search
            // and GetSearchContext never run without one.
            if (SearchMediator != null)
            {
                SearchBarPresenter = new SearchBarPresenter<SelectEnum>(PresenterEvents);
                PresenterEvents.WindowSearchRequest.Subscribe(Search);
                PresenterEvents.SearchBarGetContext.Subscribe(GetSearchContext);
            }
            if (MultiRootMediator != null)
            {
                // GetRoots blocks the constructor until the mediator answers, and it returns null
                // if that fails, so the mode selector may be given null.
                var roots = GetRoots();
                ModeSelectorPresenter = new ModeSelectorPresenter<SelectEnum>(PresenterEvents, roots);
            }
            // Created before UpdatePubSub runs, so its subscriptions are in place when the sort,
            // display and navigate-deep events go out.
            ViewerPresenter = new ViewerPresenter<SelectEnum>(PresenterEvents, selection_type);

            // Setup all of the pub-sub subscriptions that we need to make the presenters interact.
            PresenterEvents.WindowDataRequest.Subscribe(GetData);
            // Ok and Cancel arrive as events, so any publisher on the bus can end the dialog.
            PresenterEvents.WindowOk.Subscribe(Ok);
            PresenterEvents.WindowCancel.Subscribe(Cancel);

            PresenterEvents.WindowSetBusy.Subscribe(SetBusyHandler);
            PresenterEvents.WindowSetNormal.Subscribe(SetNormalHandler);

            // Routes every exception published by the handlers below to the mediator's own
            // logging.
            PresenterEvents.UnhandledException.Subscribe(BaseMediator.LogException);

            PresenterEvents.ViewerContextMenuRequest.Subscribe(GetViewerContextMenu);
            PresenterEvents.ViewerItemContextMenuRequest.Subscribe(GetViewerItemContextMenu);
            // The breadcrumbs presenter publishes these whenever its back or forward permitted
            // flag changes, and the mediator is told the new state.
            PresenterEvents.BreadCrumbsBackPermitted.Subscribe(BaseMediator.UpdateBackPermitted);
            PresenterEvents.BreadCrumbsForwardPermitted.Subscribe(BaseMediator.UpdateForwardPermitted);
            PresenterEvents.ViewerItemDeleteRequest.Subscribe(DeleteObject);
            PresenterEvents.ViewerItemRenameRequest.Subscribe(RenameObject);

            // Update most of the outbound pub-sub messages.
            UpdatePubSub(root_folder_id);
        }

        /// <summary>
        /// Convenience overload that creates a new BrowseWindow to act as the parent.
        /// </summary>
        public BrowseWindowPresenter(IBrowseWindowBaseMediator<SelectEnum> mediator, SelectEnum selection_type, string root_folder_id = null)
        : this(parent: new BrowseWindow(), mediator: mediator, selection_type: selection_type, root_folder_id: root_folder_id) {}

        /// <summary>
        /// Pushes the navigation bar's current sort and display options to the viewer, then loads
        /// the root. An empty id is passed on as null, so the mediator sees null for both null and
        /// empty input.
        /// </summary>
        public void UpdatePubSub(string root_folder_id = null)
        {
            PresenterEvents.ViewerSort.PublishAsync(NavigationBarPresenter.VM.CurrentSortOption);
            PresenterEvents.ViewerDisplay.PublishAsync(NavigationBarPresenter.VM.CurrentDisplayOption);
            if (!String.IsNullOrEmpty(root_folder_id))
                GotoRootFolder(root_folder_id);
            else
                GotoRootFolder(null);
        }

        #endregion
        #region Data Request Handlers

        /// <summary>
        /// Task.Run plus Result blocks the calling thread until the roots arrive. Each element must
        /// be a ViewerItemRoot of this SelectEnum; otherwise the cast throws, and the general catch
        /// reports it. On any failure the method returns null.
        /// </summary>
        public System.Collections.Generic.List<ViewerItemRoot<SelectEnum>> GetRoots()
        {
            try
            {
                PresenterEvents.WindowSetBusy.PublishAsync(null);
                var task = Task.Run(() => MultiRootMediator.GetRootsAsync());
                var results = task.Result.Cast<ViewerItemRoot<SelectEnum>>().ToList();
                PresenterEvents.WindowSetNormal.PublishAsync(null);
                return results;
            }
            catch (AggregateException ex)
            {
                // Result wraps failures in AggregateException; flattening and taking
                // InnerException publishes the underlying exception instead of the wrapper.
                PresenterEvents.UnhandledException.PublishAsync(ex.Flatten().InnerException);
            }
            catch (Exception ex)
            {
                PresenterEvents.UnhandledException.PublishAsync(ex);
            }

            return null;
        }

        /// <summary>
        /// Publishes the returned path as ViewerNavigateDeep; the breadcrumbs presenter replaces
        /// its whole trail with that list and makes the last entry current. There is no busy toggle
        /// here, and only the general catch exists, so a failure is published as the
        /// AggregateException from Result.
        /// </summary>
        public void GotoRootFolder(string root_folder_id=null)
        {
            try
            {
                var task = Task.Run(() => BaseMediator.GotoRootFolderAsync(root_folder_id));
                var results = task.Result;
                PresenterEvents.ViewerNavigateDeep.PublishAsync(results);
            }
            catch (Exception ex)
            {
                PresenterEvents.UnhandledException.PublishAsync(ex);
            }
        }

        /// <summary>
        /// Busy is cleared after the response is published, and also when the request fails.
        /// </summary>
        public void GetData(PubSubEventArgs<IBrowseObjectBase> args)
        {
            try
            {
                PresenterEvents.WindowSetBusy.PublishAsync(null);
                // Runs the mediator call on the thread pool and blocks on Result; the items go out
                // as WindowDataResponse.
                var task = Task.Run(() => BaseMediator.GetDataAsync(args.Value));
                var results = task.Result;
                PresenterEvents.WindowDataResponse.PublishAsync(results);
            }
            catch (AggregateException ex)
            {
                PresenterEvents.UnhandledException.PublishAsync(ex.Flatten().InnerException);
            }
            catch (Exception ex)
            {
                PresenterEvents.UnhandledException.PublishAsync(ex);
            }
            finally
            {
                PresenterEvents.WindowSetNormal.PublishAsync(null);
            }
        }

        public void Search(PubSubEventArgs<IBrowseObjectBase> args)
        {
            try
            {
                PresenterEvents.WindowSetBusy.PublishAsync(null);
                // Search results are published as WindowDataResponse, the same event as folder
                // data, so the viewer receives both the same way.
                var task = Task.Run(() => SearchMediator.SearchAsync(args.Value));
                var results = task.Result;
                PresenterEvents.WindowDataResponse.PublishAsync(results);
            }
            catch (AggregateException ex)
            {
                PresenterEvents.UnhandledException.PublishAsync(ex.Flatten().InnerException);
            }
            catch (Exception ex)
            {
                PresenterEvents.UnhandledException.PublishAsync(ex);
            }
            finally
            {
                PresenterEvents.WindowSetNormal.PublishAsync(null);
            }
        }

        public void GetSearchContext(PubSubEventArgs<SearchParameter> args)
        {
            try
            {
                PresenterEvents.WindowSetBusy.PublishAsync(null);
                // The context returned by the mediator goes back to the search bar through
                // SearchBarSetContext.
                var task = Task.Run(() => SearchMediator.GetSearchContextAsync(args.Value));
                var results = task.Result;
                PresenterEvents.SearchBarSetContext.PublishAsync(results);
            }
            catch (AggregateException ex)
            {
                PresenterEvents.UnhandledException.PublishAsync(ex.Flatten().InnerException);
            }
            catch (Exception ex)
            {
                PresenterEvents.UnhandledException.PublishAsync(ex);
            }
            finally
            {
                PresenterEvents.WindowSetNormal.PublishAsync(null);
            }
        }

        public void GetViewerContextMenu(PubSubEventArgs<IBrowseObjectBase> args)
        {
            try
            {
                // Context menus are built synchronously on the calling thread, with no busy state.
                var menu = BaseMediator.GetViewerContextMenu(args.Value);
                PresenterEvents.ViewerContextMenuResponse.PublishAsync(menu);
            }
            catch (AggregateException ex)
            {
                PresenterEvents.UnhandledException.PublishAsync(ex.Flatten().InnerException);
            }
            catch (Exception ex)
            {
                PresenterEvents.UnhandledException.PublishAsync(ex);
            }
        }

        public void GetViewerItemContextMenu(PubSubEventArgs<IBrowseObjectBase> args)
        {
            try
            {
                var menu = BaseMediator.GetViewerItemContextMenu(args.Value);
                PresenterEvents.ViewerItemContextMenuResponse.PublishAsync(menu);
            }
            catch (AggregateException ex)
            {
                PresenterEvents.UnhandledException.PublishAsync(ex.Flatten().InnerException);
            }
            catch (Exception ex)
            {
                PresenterEvents.UnhandledException.PublishAsync(ex);
            }
        }

        public void DeleteObject(PubSubEventArgs<IBrowseObjectBase> args)
        {
            DeleteObject(args.Value);
        }

        public void DeleteObject(IBrowseObjectBase browse_item)
        {
            try
            {
                // BeginInvoke only queues the mediator's delete on the view's dispatcher and
                // returns at once; the catch blocks see only exceptions raised while queuing.
                View.Dispatcher.BeginInvoke(new Action(() => { BaseMediator.DeleteObjectAsync(browse_item); }));
            }
            catch (AggregateException ex)
            {
                PresenterEvents.UnhandledException.PublishAsync(ex.Flatten().InnerException);
            }
            catch (Exception ex)
            {
                PresenterEvents.UnhandledException.PublishAsync(ex);
            }
        }

        public void RenameObject(PubSubEventArgs<IBrowseObjectBase> args)
        {
            RenameObject(args.Value);
        }
        public void RenameObject(IBrowseObjectBase browse_item)
        {
            try
            {
                // Same pattern as DeleteObject: the rename is queued on the dispatcher and this
                // method does not wait for it.
                View.Dispatcher.BeginInvoke(new Action(() => { BaseMediator.RenameObjectAsync(browse_item); }));
            }
            catch (AggregateException ex)
            {
                PresenterEvents.UnhandledException.PublishAsync(ex.Flatten().InnerException);
            }
            catch (Exception ex)
            {
                PresenterEvents.UnhandledException.PublishAsync(ex);
            }
        }

        public void Ok(PubSubEventArgs<IBrowseObjectBase> args)
        {
            // SelectedItem is set before DialogResult, since setting DialogResult on a window
            // shown with ShowDialog closes it and returns to the caller.
            SelectedItem = args.Value;
            View.DialogResult = true;
        }

        public void Cancel(PubSubEventArgs<object> args)
        {
            SelectedItem = null;
            View.DialogResult = false;
        }

        public void SetBusyHandler(PubSubEventArgs<object> args)
        {
            // A single flag rather than a count: the first WindowSetNormal clears it, however many
            // busy events came before.
            VM.IsBusy = true;
        }

        public void SetNormalHandler(PubSubEventArgs<object> args)
        {
            VM.IsBusy = false;
        }

        #endregion
        #region Menu Delegates

        /// <summary>
        /// The toolbar delegates ignore the command parameter and only publish navigation events.
        /// The breadcrumbs presenter acts on back and forward only when its matching permitted flag
        /// is set.
        /// </summary>
        public void BackCommandDelegate(object p)
        {
            NavigateBack();
        }

        public void ForwardCommandDelegate(object p)
        {
            NavigateForward();
        }

        public void RefreshCommandDelegate(object p)
        {
            NavigateRefresh();
        }

        public void CancelCommandDelegate(object p)
        {
            // Goes through the bus instead of calling Cancel directly, so the subscribed Cancel
            // handler does the work.
            PresenterEvents.WindowCancel.PublishAsync(null);
        }

        #endregion
        #region Navigation

        /// <summary>
        /// Publishes NavigateRefresh with no payload.
        /// </summary>
        public void NavigateRefresh()
        {
            PresenterEvents.NavigateRefresh.PublishAsync(null);
        }

        public void NavigateForward()
        {
            PresenterEvents.NavigateForward.PublishAsync(null);
        }

        public void NavigateBack()
        {
            PresenterEvents.NavigateBack.PublishAsync(null);
        }

        #endregion
    }
}
