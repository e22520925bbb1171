/*
 * Supplies the browse window's context menu and its delete and rename hooks. The menu only
 * navigates, each entry handing its command to the parent's navigation, and delete and rename
 * complete at once with false.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Connectors.AlraVia.eDocs.Rest.UI.Wpf
{
    partial class FolderBrowseWindowHandler
    {
        /// <summary>
        /// The viewer's navigation menu: Back and Forward when permitted, then Refresh.
        /// </summary>
        public List<ViewerContextMenuViewModel> GetViewerContextMenu(IViewerItem browse_item)
        {
            var items = new List<ViewerContextMenuViewModel>();
            // Back and Forward appear only when the handler's navigation state allows them;
            // Refresh is always added, last.
            if (CanNavigateBack)
            {
                items.Add(new ViewerContextMenuViewModel { Name = "Back", ItemCommand = new DelegateCommand(() => Parent.NavigateBack()) });
            }

            if (CanNavigateForward)
            {
                items.Add(new ViewerContextMenuViewModel { Name = "Forward", ItemCommand = new DelegateCommand(() => Parent.NavigateForward()) });
            }

            items.Add(new ViewerContextMenuViewModel { Name = "Refresh", ItemCommand = new DelegateCommand(() => Parent.NavigateRefresh()) });
            return items;
        }

        /// <summary>The folder browse deletes nothing.</summary>
        public Task<bool> DeleteObjectAsync(IViewerItem item)
        {
            // Completes with false at once; nothing is sent to the server.
            return Task.FromResult(false);
        }

        /// <summary>The folder browse renames nothing.</summary>
        public Task<bool> RenameObjectAsync(IViewerItem item)
        {
            return Task.FromResult(false);
        }
    }
}
