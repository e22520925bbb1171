using PriraTor.Connectors.Sdk.Client;
using PriraTor.Integrations.UI.BrowseWindow.Presenters;
using PriraTor.Integrations.UI.BrowseWindow.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Integrations.UI.BrowseWindow
{
    /// <summary>
    /// Supplies the data and menus for a browse window; the presenter drives navigation and calls
    /// back through Parent.
    /// </summary>
    public interface IBrowseWindowBaseMediator
    {
        /// <summary>
        /// Parent IBrowseWindowPresenter for triggering system actions
        /// </summary>
        IBrowseWindowPresenter Parent { get; }

        /// <summary>
        /// Window title for this mediator
        /// Should be fundamentally the Connector's display name
        /// </summary>
        string WindowTitle { get; }

        /// <summary>
        /// Attach a parent presenter, called by the view on startup
        /// </summary>
        void AttachParent(IBrowseWindowPresenter parent);

        /// <summary>
        /// Get Root folder for mediator, for single folder connections return results in FolderItem
        /// </summary>
        Task<List<IViewerItem>> GotoRootFolderAsync(string root_folder_id, CancellationToken cancellation_token = default);

        /// <summary>
        /// Get ViewerItems for specific folder, folder is identifed by the <paramref name="browse_item"/>'s data
        /// </summary>
        Task<List<IViewerItem>> GetDataAsync(IViewerItem browse_item, CancellationToken cancellation_token = default);

        /// <summary>
        /// Log exceptions
        /// </summary>
        void LogException(Exception ex);

        /// <summary>
        /// Get context menu for specific folder item
        /// </summary>
        List<IViewerContextMenuViewModel> GetViewerContextMenu(IViewerItem browse_item);

        /// <summary>
        /// Get context menu for specific folder item
        /// </summary>
        List<IViewerContextMenuViewModel> GetViewerItemContextMenu(IViewerItem browse_item);

        /// <summary>
        /// Called when back navigation enabled/disabled to update mediator if required
        /// </summary>
        void UpdateBackPermitted(bool permitted);

        /// <summary>
        /// Called when forward navigation enabled/disabled to update mediator if required
        /// </summary>
        void UpdateForwardPermitted(bool permitted);
    }

    /// <summary>
    /// Multi root mediator
    /// </summary>
    public interface IBrowseWindowMultiRootMediator
    {
        /// <summary>
        /// Returns list of available roots for browsing, single root modules will auto-navigate
        /// and present first root only
        /// </summary>
        Task<List<IViewerItem>> GetRootsAsync(CancellationToken cancellation_token = default);
    }

    /// <summary>
    /// Optional extra for connectors that support search.
    /// </summary>
    public interface IBrowseWindowSearchMediator
    {
        /// <summary>
        /// Search mediator notifications
        /// </summary>
        Task<List<IViewerItem>> SearchAsync(IViewerItem browse_item, CancellationToken cancellation_token = default);

        /// <summary>
        /// Returns search scope for specific viewer item (online mode only)
        /// </summary>
        Task<IBrowseObjectDefinitions> GetSearchScopeAsync(ISearchContext browse_item, CancellationToken cancellation_token = default);
    }
}
