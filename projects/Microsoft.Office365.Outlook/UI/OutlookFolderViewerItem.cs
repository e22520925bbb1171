using Microsoft.Graph;
using PriraTor.Integrations.UI.BrowseWindow.ViewModels;
using PriraTor.Integrations.UI.Wpf.BrowseWindow.ViewModels;

namespace PriraTor.Connectors.Microsoft.Office365.Outlook.UI
{
    /// <summary>
    /// A mailbox folder in the browse window; the mailbox's root folder is the window's root.
    /// </summary>
    internal class OutlookFolderViewerItem : ViewerItemViewModel
    {
        public OutlookFolderViewerItem(MailFolder folder, bool is_root) : base(folder)
        {
            Id = folder.Id;
            Name = folder.DisplayName;
            Tag = is_root ? BrowseTypes.MAILBOX : BrowseTypes.FOLDER;
            ContainerType = is_root ? ContainerTypes.Root : ContainerTypes.Parent;
        }
    }
}
