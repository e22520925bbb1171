/*
 * Three constructors run in a fixed order. The public one creates the window. The dispatcher one
 * builds the view model and child presenters on a new PresenterEvents and subscribes every
 * handler. The private one then attaches the view, hooks Closing, hands this presenter to the
 * mediator and publishes the starting sort, display and path. Data, search and scope requests run
 * between WindowSetBusy and WindowSetNormal. Their failures, and those of the blocking startup
 * calls, are published as UnhandledException, which is logged and passed to the mediator. Ok and
 * Cancel set SelectedItem and the dialog result that ends the window.
 */
using System.Windows.Threading;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.Integrations.UI.BrowseWindow;
using PriraTor.Integrations.UI.BrowseWindow.Presenters;
using PriraTor.Integrations.UI.BrowseWindow.ViewModels;
using PriraTor.Integrations.UI.Wpf.BrowseWindow.ViewModels;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Integrations.UI.Wpf.BrowseWindow.Presenters
{
    /// <summary>
    /// Runs the browse window: builds the child presenters on one PresenterEvents, offers search and several roots
    /// when the mediator implements their interfaces, and turns the presenters' requests into mediator calls. The
    /// window opens with the settings' display and sort, and leaves its own in them when it closes.
    /// </summary>
    internal class BrowseWindowPresenter : Presenter, IBrowseWindowPresenter
    {
        private readonly ILogger _logger;
        private readonly IBrowseWindowSettings? _settings;

        public BrowseWindowPresenter(ILogger logger, IBrowseWindowBaseMediator mediator, Dispatcher dispatcher, IBrowseWindowSettings? settings)
            : base(new PresenterEvents(dispatcher))
        {
            _logger = logger;
            _settings = settings;
            // A null mediator throws here, before its title is read for the view model below.
            BaseMediator = mediator ?? throw new ArgumentNullException(nameof(mediator));

            VM = new BrowseWindowViewModel
            {
                WindowTitle = mediator.WindowTitle,
                BackCommand = new DelegateCommand(NavigateBack),
                ForwardCommand = new DelegateCommand(NavigateForward),
                RefreshCommand = new DelegateCommand(NavigateRefresh),
                CancelCommand = new DelegateCommand(() => PresenterEvents.WindowCancel.PublishAsync()),
            };

            NavigationBarPresenter = new NavigationBarPresenter(PresenterEvents);
            // Without settings, the navigation bar keeps its own defaults, and RememberSettings
            // later does nothing.
            if (settings != null)
            {
                NavigationBarPresenter.VM.CurrentSortOption = settings.SortType;
                NavigationBarPresenter.VM.CurrentDisplayOption = settings.DisplayType;
            }
            ViewerPresenter = new ViewerPresenter(PresenterEvents);

            PresenterEvents.UnhandledException.Subscribe(LogException);
            // The mediator learns whether back and forward are possible only through these two
            // events.
            PresenterEvents.BreadCrumbsBackPermitted.Subscribe(mediator.UpdateBackPermitted);
            PresenterEvents.BreadCrumbsForwardPermitted.Subscribe(mediator.UpdateForwardPermitted);

            // Without the search interface, SearchMediator and SearchBarPresenter stay null and no
            // search event is subscribed. The null-forgiving uses in Search and GetSearchScope
            // depend on this.
            if (mediator is IBrowseWindowSearchMediator search_mediator)
            {
                SearchMediator = search_mediator;
                SearchBarPresenter = new SearchBarPresenter(PresenterEvents);
                PresenterEvents.WindowSearchRequest.Subscribe(Search);
                // The scope follows the path: each new context asks the mediator what may be searched for there.
                PresenterEvents.SearchBarAddContext.Subscribe(GetSearchScope);
                PresenterEvents.SearchBarOverwriteContexts.Subscribe(GetSearchScope);
            }

            if (mediator is IBrowseWindowMultiRootMediator multi_root_mediator)
            {
                MultiRootMediator = multi_root_mediator;
                // GetRoots blocks until the mediator answers. A failure is reported through the
                // UnhandledException subscription made above, and the mode selector gets null.
                ModeSelectorPresenter = new ModeSelectorPresenter(PresenterEvents, GetRoots());
            }

            PresenterEvents.WindowDataRequest.Subscribe(GetData);
            PresenterEvents.WindowOk.Subscribe(Ok);
            PresenterEvents.WindowCancel.Subscribe(Cancel);
            // These two handlers are what the busy and normal events of GetData, Search and
            // GetSearchScope switch.
            PresenterEvents.WindowSetBusy.Subscribe(args => VM.IsBusy = true);
            PresenterEvents.WindowSetNormal.Subscribe(args => VM.IsBusy = false);
            // Context menus are built synchronously by the mediator and sent back on the matching
            // response event. These calls have no try, unlike the data requests.
            PresenterEvents.ViewerContextMenuRequest.Subscribe(item => PresenterEvents.ViewerContextMenuResponse.PublishAsync(BaseMediator.GetViewerContextMenu(item)));
            PresenterEvents.ViewerItemContextMenuRequest.Subscribe(item => PresenterEvents.ViewerItemContextMenuResponse.PublishAsync(BaseMediator.GetViewerItemContextMenu(item)));
        }

        public BrowseWindowPresenter(ILogger logger, IBrowseWindowBaseMediator mediator, string? root_folder_id = null, IBrowseWindowSettings? settings = null)
            : this(logger, mediator, new BrowseWindow(), root_folder_id, settings)
        {
        }

        /// <summary>
        /// The view is attached before the mediator gets its parent, and the first navigation is published last.
        /// </summary>
        private BrowseWindowPresenter(ILogger logger, IBrowseWindowBaseMediator mediator, BrowseWindow view, string? root_folder_id, IBrowseWindowSettings? settings)
            : this(logger, mediator, view.Dispatcher, settings)
        {
            AttachView(view);
            // Settings are written when the window starts to close, whether through OK, Cancel or
            // the window's own close.
            view.Closing += (sender, e) => RememberSettings();
            mediator.AttachParent(this);
            UpdatePubSub(root_folder_id);
        }

        public BrowseWindowViewModel VM { get; }

        public NavigationBarPresenter NavigationBarPresenter { get; }
        public SearchBarPresenter? SearchBarPresenter { get; }
        public ModeSelectorPresenter? ModeSelectorPresenter { get; }
        public ViewerPresenter ViewerPresenter { get; }

        public IBrowseWindowBaseMediator BaseMediator { get; }
        public IBrowseWindowSearchMediator? SearchMediator { get; }
        public IBrowseWindowMultiRootMediator? MultiRootMediator { get; }

        public IViewerItem? SelectedItem { get; set; }

        public void UpdatePubSub(string? root_folder_id = null)
        {
            // Sort and display are published first, then the starting path.
            PresenterEvents.ViewerSort.PublishAsync(NavigationBarPresenter.VM.CurrentSortOption);
            PresenterEvents.ViewerDisplay.PublishAsync(NavigationBarPresenter.VM.CurrentDisplayOption);
            // An empty id becomes null, so the mediator sees either a real id or null.
            GotoRootFolder(string.IsNullOrEmpty(root_folder_id) ? null : root_folder_id);
        }

        /// <summary>
        /// The roots are fetched while the presenter is built; null if they could not be had.
        /// </summary>
        public List<IViewerItem>? GetRoots()
        {
            try
            {
                // GetResult blocks and rethrows the mediator's own exception rather than an
                // AggregateException.
                return MultiRootMediator!.GetRootsAsync().GetAwaiter().GetResult();
            }
            catch (Exception exception)
            {
                PresenterEvents.UnhandledException.PublishAsync(exception);
                return null;
            }
        }

        public void GotoRootFolder(string? root_folder_id = null)
        {
            try
            {
                // The starting path is fetched synchronously and published as a deep path, which
                // replaces the whole crumb list.
                PresenterEvents.ViewerNavigateDeep.PublishAsync(BaseMediator.GotoRootFolderAsync(root_folder_id).GetAwaiter().GetResult());
            }
            catch (Exception exception)
            {
                PresenterEvents.UnhandledException.PublishAsync(exception);
            }
        }

        /// <summary>
        /// A mediator that finds nothing may answer null: the viewer gets an empty list.
        /// </summary>
        public async void GetData(IViewerItem item)
        {
            // Because the method is async void, every exception is caught inside it. Busy is set
            // before the await and cleared in finally, on success or failure.
            try
            {
                PresenterEvents.WindowSetBusy.PublishAsync();
                PresenterEvents.WindowDataResponse.PublishAsync(await BaseMediator.GetDataAsync(item) ?? new List<IViewerItem>());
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

        public async void Search(IViewerItem item)
        {
            try
            {
                PresenterEvents.WindowSetBusy.PublishAsync();
                // Search results go out on the same data response the viewer uses for a folder's
                // children.
                PresenterEvents.WindowDataResponse.PublishAsync(await SearchMediator!.SearchAsync(item) ?? new List<IViewerItem>());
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

        public async void GetSearchScope(ISearchContext context)
        {
            try
            {
                PresenterEvents.WindowSetBusy.PublishAsync();
                // Unlike the data calls, the scope is published exactly as the mediator returns
                // it, with no default put in its place.
                PresenterEvents.SearchBarSetScope.PublishAsync(await SearchMediator!.GetSearchScopeAsync(context));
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
        /// The selection is set before DialogResult closes the window, so the caller reads it when the dialog returns.
        /// </summary>
        public void Ok(IViewerItem item)
        {
            SelectedItem = item;
            View.DialogResult = true;
        }

        public void Cancel(object args)
        {
            // A caller that reads SelectedItem after a false result sees null.
            SelectedItem = null;
            View.DialogResult = false;
        }

        public void NavigateRefresh() => PresenterEvents.NavigateRefresh.PublishAsync();

        public void NavigateForward() => PresenterEvents.NavigateForward.PublishAsync();

        public void NavigateBack() => PresenterEvents.NavigateBack.PublishAsync();

        private void LogException(Exception exception)
        {
            // Flatten gathers nested inner exceptions, and InnerException is then the first of
            // them. Any others are not logged.
            if (exception is AggregateException aggregate_exception)
                exception = aggregate_exception.Flatten().InnerException;

            // _logger may be null. The mediator is told in any case.
            _logger?.LogWarning(exception, "Browse window error");
            BaseMediator.LogException(exception);
        }

        private void RememberSettings()
        {
            // A presenter built with null settings keeps nothing.
            if (_settings == null)
                return;

            _settings.SortType = NavigationBarPresenter.VM.CurrentSortOption;
            _settings.DisplayType = NavigationBarPresenter.VM.CurrentDisplayOption;
            // The int casts cut sizes to whole pixels, so for example 812.6 becomes 812.
            _settings.FormPosition = new WindowPosition { Left = (int)View.Left, Top = (int)View.Top, Width = (int)View.Width, Height = (int)View.Height };
        }
    }
}
