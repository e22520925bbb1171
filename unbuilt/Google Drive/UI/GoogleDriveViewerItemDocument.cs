/*
 * Wraps a Google Drive file as a selectable document item: Initialise copies its id, name, MIME
 * type, first owner's display name and formatted size into the view model, and sets TypeId to the
 * file id for later Drive calls.
 */
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;
using System.Linq;
using doc = Google.Apis.Drive.v3.Data;

namespace PriraTor.Connectors.Google.Drive.UI {
    public class GoogleDriveViewerItemDocument : ViewerItemDocument<GoogleDriveObjectTypes> {
        public GoogleDriveViewerItemDocument(object document) : base(document) {
        }

        public override void Initialise() {
            var document = (doc.File)BaseObject;

            Id = document.Id;
            Name = document.Name;
            MimeType = document.MimeType;
            Owner = document.Owners?.FirstOrDefault()?.DisplayName;
            // A missing size shows as zero.
            Size = Sdk.Common.CommonFunctions.FormatFileSize(document.Size ?? 0);
            TypeId = document.Id;
            SelectionTypes = GoogleDriveObjectTypes.Document;
        }
    }
}
