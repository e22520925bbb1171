using PriraTor.Integrations.UI.BrowseWindow.ViewModels;
using PriraTor.Integrations.UI.Wpf.BrowseWindow.ViewModels;
using DriveItem = Microsoft.Graph.DriveItem;

namespace PriraTor.Connectors.Microsoft.OneDrive.UI.WPF
{
    /// <summary>
    /// A OneDrive drive item in the browse window: the drive's root is the window's root, folders open, files are
    /// documents.
    /// </summary>
    internal class OneDriveViewerItem : ViewerItemViewModel
    {
        public OneDriveViewerItem(DriveItem item) : base(item)
        {
            Id = item.Id;
            Name = item.Name;
            Tag = item.Root != null ? BrowseTypes.DRIVE : item.Folder != null ? BrowseTypes.FOLDER : BrowseTypes.DOCUMENT;
            ContainerType = item.Root != null ? ContainerTypes.Root : item.Folder != null ? ContainerTypes.Parent : ContainerTypes.None;
        }
    }
}
