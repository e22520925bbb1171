/*
 * Declares the service that opens a browse window driven by a mediator and returns the outcome
 * with the chosen viewer item. It also declares the settings for the window's position, display
 * type and sort order.
 */
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.UI;
using System;

namespace PriraTor.Integrations.UI.BrowseWindow
{
    public interface IBrowseWindowService
    {
        /// <summary>
        /// Instantiate and display browse view
        /// </summary>
        (ActionResult result, Integrations.UI.BrowseWindow.ViewModels.IViewerItem viewer_item) ShowBrowseWindow(IBrowseWindowBaseMediator mediator, string root_folder_id = default(string), IntPtr? owner_handle = null, IBrowseWindowSettings settings = null);
    }

    /// <summary>
    /// Optional display preferences; ShowBrowseWindow accepts null.
    /// </summary>
    public interface IBrowseWindowSettings
    {
        /// <summary>
        /// The position of the select document dialog
        /// </summary>
        PriraTor.Connectors.Sdk.UI.WindowPosition FormPosition { get; set; }

        Integrations.UI.BrowseWindow.ViewModels.DisplayTypes DisplayType { get; set; }

        Integrations.UI.BrowseWindow.ViewModels.SortTypes SortType { get; set; }
    }
}
