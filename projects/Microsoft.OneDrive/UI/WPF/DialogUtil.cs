using PriraTor.Connectors.Microsoft.OneDrive.Common;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Integrations.UI.BrowseWindow;
using DriveItem = Microsoft.Graph.DriveItem;

namespace PriraTor.Connectors.Microsoft.OneDrive.UI.WPF
{
    internal static class DialogUtil
    {
        /// <summary>
        /// Shows the host's browse window over the owner window, opening at the item of the serialised id; true with the
        /// picked item's id when the user picks one, false when cancelled, null when the window failed.
        /// </summary>
        public static (bool? result, IdHandler id) ShowBrowseWindowForId(IContext context, OneDriveBrowseWindowMediator mediator, string root_folder_id, IBrowseWindowSettings settings)
        {
            var (result, viewer_item) = context.GetService<IBrowseWindowService>().ShowBrowseWindow(mediator, root_folder_id, context.OwnerWindowHandle, settings);
            if (result != ActionResult.Success)
            {
                return (result == ActionResult.Cancel ? false : (bool?)null, null);
            }

            var item = (DriveItem)viewer_item?.BaseObject;
            return (true, item == null ? null : new IdHandler { ItemId = item.Id, DriveId = item.ParentReference?.DriveId });
        }
    }
}
