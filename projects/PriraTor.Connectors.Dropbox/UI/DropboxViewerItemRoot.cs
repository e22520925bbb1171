/*
 * Presents the top of the Dropbox tree as the browse window's root item, built from folder
 * metadata that may be null.
 */
using System.Windows;
using Dropbox.Api.Files;
using PriraTor.Connectors.Dropbox.Library;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;
using PriraTor.Connectors.Sdk.UI.Shared.Common;
using FileInfo = PriraTor.Connectors.Sdk.Core.FileInfo;

namespace PriraTor.Connectors.Dropbox.UI
{
    public class DropboxViewerItemRoot : ViewerItem
    {
        public DropboxViewerItemRoot(object root_folder) : base(root_folder)
        {
        }
        public override void Initialise()
        {
            var folder = (FolderMetadata)BaseObject;
            // With null metadata the Id is null and the name falls back to "Root".
            Id = folder?.Id;
            Name = folder?.Name ?? "Root";
            Tag = BrowseTypes.ROOT;
            ContainerType = ContainerTypes.Folder;
        }
    }
}
