/*
 * Callbacks that a mediator's menu commands use to ask the window to delete, rename or navigate.
 */
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters
{
    public interface IBrowseWindowPresenter
    {
        void DeleteObject(IViewerItem browse_item);
        void RenameObject(IViewerItem browse_item);
        void NavigateRefresh();
        void NavigateForward();
        void NavigateBack();
    }
}
