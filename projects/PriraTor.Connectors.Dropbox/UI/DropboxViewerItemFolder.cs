/*
 * Wraps Dropbox folder metadata as a browsable folder item with its id, name and folder tag. The
 * Dynamic container type is what makes the mediator offer "Create new folder" for it.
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
    public class DropboxViewerItemFolder : ViewerItem
    {
        public DropboxViewerItemFolder(object folder) : base(folder)
        {
        }
        public override void Initialise()
        {
            var folder = (FolderMetadata)BaseObject;
            Id = folder.Id;
            Name = folder.Name;
            Tag = BrowseTypes.FOLDER;
            ContainerType = ContainerTypes.Dynamic;
        }
    }
}
