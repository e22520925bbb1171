using System.Collections.Generic;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Connectors.Google.Drive.UI
{
    public partial class GoogleDriveBrowseWindowMediator
    {
        /// <summary>
        /// The viewer's navigation menu: Back and Forward when permitted, then Refresh.
        /// </summary>
        List<ViewerContextMenuViewModel> MakeViewerContextMenu(bool with_back, bool with_forward)
        {
            // The order is fixed: Back, Forward, Refresh. Refresh is always added, so the menu is
            // never empty.
            var items = new List<ViewerContextMenuViewModel>();
            if (with_back)
            {
                // The command reads Parent when it is clicked, not when the menu is built.
                items.Add(new ViewerContextMenuViewModel { Name = "Back", ItemCommand = new DelegateCommand(() => Parent.NavigateBack()) });
            }

            if (with_forward)
            {
                items.Add(new ViewerContextMenuViewModel { Name = "Forward", ItemCommand = new DelegateCommand(() => Parent.NavigateForward()) });
            }

            items.Add(new ViewerContextMenuViewModel { Name = "Refresh", ItemCommand = new DelegateCommand(() => Parent.NavigateRefresh()) });
            return items;
        }
    }
}
