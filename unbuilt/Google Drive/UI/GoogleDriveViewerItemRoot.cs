/*
 * Wraps the topmost Drive folder of a path as the root item; Initialise copies the same fields as
 * a folder item, uses the id as TypeId and marks the item selectable as a folder.
 */
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;
using System.Linq;

namespace PriraTor.Connectors.Google.Drive.UI {
    public class GoogleDriveViewerItemRoot : ViewerItemRoot<GoogleDriveObjectTypes> {
        public GoogleDriveViewerItemRoot(object root_folder) : base(root_folder) {
        }

        public override void Initialise() {
            var root_folder = (global::Google.Apis.Drive.v3.Data.File)BaseObject;

            Id = root_folder.Id;
            Name = root_folder.Name;
            MimeType = root_folder.MimeType;
            Owner = root_folder.Owners?.FirstOrDefault()?.DisplayName;
            TypeId = root_folder.Id;
            SelectionTypes = GoogleDriveObjectTypes.Folder;
        }
    }
}
