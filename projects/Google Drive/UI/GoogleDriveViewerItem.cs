/*
 * Wraps Google Drive File objects as view-model items for the browse window, with one class for
 * folders and one for documents. Each Initialise casts BaseObject back to a Drive File, so it
 * throws for any other object. It then copies the id and name and fills the displayed properties.
 * Owner is the first listed owner's display name, or null when there are no owners.
 */
using Google.Apis.Drive.v3.Data;

using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;

using System.Collections.Generic;
using System.Linq;

namespace PriraTor.Connectors.Google.Drive.UI
{
    public class GoogleDriveViewerItemFolder : ViewerItem
    {
        public GoogleDriveViewerItemFolder(object folder) : base(folder)
        {
        }

        public override void Initialise()
        {
            var folder = (File)this.BaseObject;

            Id = folder.Id;
            Name = folder.Name;

            this.Properties = new Dictionary<string, object>
            {
                { "MimeType", folder.MimeType },
                { "Owner", folder.Owners?.FirstOrDefault()?.DisplayName}
            };

            Tag = BrowseTypes.FOLDER;

            ContainerType = Sdk.UI.Shared.Common.ContainerTypes.SubType1;
        }
    }

    public class GoogleDriveViewerItemDocument : ViewerItem
    {
        public GoogleDriveViewerItemDocument(object document) : base(document)
        {
        }

        public override void Initialise()
        {
            var document = (File)this.BaseObject;

            Id = document.Id;
            Name = document.Name;

            Properties = new Dictionary<string, object>
            {
                { "MimeType", document.MimeType },
                { "Owner", document.Owners?.FirstOrDefault()?.DisplayName},
                { "Size", CommonFunctions.FormatFileSize(document.Size ?? 0) }
            };

            // Unlike folders, documents get a Size entry, with a missing size shown as 0, and no
            // container type.
            Tag = BrowseTypes.DOCUMENT;
        }
    }
}
