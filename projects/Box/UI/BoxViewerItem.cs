using Box.V2.Models;
using PriraTor.Connectors.Box.Library;
using PriraTor.Integrations.UI.BrowseWindow.ViewModels;
using PriraTor.Integrations.UI.Wpf.BrowseWindow.ViewModels;

namespace PriraTor.Connectors.Box.UI
{
    /// <summary>
    /// A Box folder or file in the browse window; the root folder is the window's root, other folders open.
    /// </summary>
    internal class BoxViewerItem : ViewerItemViewModel
    {
        public BoxViewerItem(BoxItem item) : base(item)
        {
            Id = item.Id;
            Name = item.Name;
            if (item.Id == BoxConstants.ROOT_ID)
            {
                Tag = BrowseTypes.ROOT;
                ContainerType = ContainerTypes.Root;
            }
            else if (BoxClient.IsDirectory(item))
            {
                Tag = BrowseTypes.FOLDER;
                ContainerType = ContainerTypes.Parent;
            }
            else
            {
                Tag = BrowseTypes.DOCUMENT;
                ContainerType = ContainerTypes.None;
            }
        }
    }
}
