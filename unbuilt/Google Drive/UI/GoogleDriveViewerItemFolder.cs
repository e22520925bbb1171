/*
 * Wraps a Google Drive folder as a browse item: Initialise copies its id, name, MIME type and
 * first owner's name, and uses the id as TypeId for listing children, searching and creating
 * subfolders.
 */
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;
using System.Linq;

namespace PriraTor.Connectors.Google.Drive.UI {
    public class GoogleDriveViewerItemFolder : ViewerItemFolder<GoogleDriveObjectTypes> {
        public GoogleDriveViewerItemFolder(object folder) : base(folder) {
        }

        public override void Initialise() {
            var folder = (global::Google.Apis.Drive.v3.Data.File)BaseObject;

            Id = folder.Id;
            Name = folder.Name;
            MimeType = folder.MimeType;
            Owner = folder.Owners?.FirstOrDefault()?.DisplayName;
            TypeId = folder.Id;
            SelectionTypes = GoogleDriveObjectTypes.Folder;
        }
    }
}
