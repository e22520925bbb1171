/*
 * Shows a modal browse window built by a presenter around the given mediator, then turns the
 * dialog's three-state result into an action result plus the selected item. The window manager
 * shows the dialog and blocks until it closes; only then is the presenter read.
 */
using System;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.Integrations.UI.BrowseWindow;
using PriraTor.Integrations.UI.BrowseWindow.ViewModels;
using PriraTor.Integrations.UI.Wpf.BrowseWindow.Presenters;

namespace PriraTor.Integrations.UI
{
    public class BrowseWindowService : IBrowseWindowService
    {
        private readonly ILogger _logger;
        private readonly IWindowManager _windowManager;

        public BrowseWindowService(ILogger logger, IWindowManager window_manager)
        {
            _logger = logger;
            _windowManager = window_manager;
        }

        public (ActionResult, IViewerItem?) ShowBrowseWindow(IBrowseWindowBaseMediator mediator, string? root_folder_id = null, 
            IntPtr? owner_handle = null, IBrowseWindowSettings? settings = null)
        {
            var presenter = new BrowseWindowPresenter(_logger, mediator, root_folder_id, settings);

            // With no saved FormPosition the overload without a position is used, so startup
            // location and manual position fall back to their defaults; otherwise the saved
            // position is passed in.
            var result = (settings?.FormPosition == null) ? 
                _windowManager.ShowDialog(presenter.View, owner_handle) :
                _windowManager.ShowDialog(presenter.View, settings.FormPosition, owner_handle);

            // A true result gives Success with the presenter's SelectedItem, which may itself be
            // null. A false result gives UserCancel, and a null result gives Error.
            if (result == true)
                return (ActionResult.Success, presenter.SelectedItem);
            else if (result == false)
                return (ActionResult.UserCancel, null);
            else 
                return (ActionResult.Error, null);
        }
   }
}
