/*
 * Core contract a browse window presenter works through: it attaches itself as parent, loads root
 * and child items, gets background and item context menus, passes back and forward availability,
 * and delegates delete and rename, whose async results report success.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow
{
    public interface IBrowseWindowBaseMediator
    {
        IBrowseWindowPresenter Parent { get; }
        string WindowTitle { get; }
        void AttachParent(IBrowseWindowPresenter parent);
        Task<List<IViewerItem>> GotoRootFolderAsync(string root_folder_id);
        Task<List<IViewerItem>> GetDataAsync(IViewerItem browse_item);
        void LogException(System.Exception ex);
        List<ViewerContextMenuViewModel> GetViewerContextMenu(IViewerItem browse_item);
        List<ViewerContextMenuViewModel> GetViewerItemContextMenu(IViewerItem browse_item);
        void UpdateBackPermitted(bool permitted);
        void UpdateForwardPermitted(bool permitted);
        Task<bool> DeleteObjectAsync(IViewerItem item);
        Task<bool> RenameObjectAsync(IViewerItem item);
    }
}
