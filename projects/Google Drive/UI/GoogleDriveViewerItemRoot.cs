/*
 * Wraps a Drive file as the top item of the browse path, taking its id, name, MIME type and first
 * owner's display name. It tags the item ROOT and marks it a regular container, so folder creation
 * is offered on it.
 */
using System.Collections.Generic;
using System.Linq;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;
using PriraTor.Connectors.Sdk.UI.Shared.Common;



namespace PriraTor.Connectors.Google.Drive.UI
{
    public class GoogleDriveViewerItemRoot : ViewerItem
    {
        public GoogleDriveViewerItemRoot(object root_folder) : base(root_folder)
        {
        }

        public override void Initialise()
        {
            var v = (global::Google.Apis.Drive.v3.Data.File)BaseObject;
            Id = v.Id;
            Name = v.Name;
            Properties = new Dictionary<string, object> { { "MimeType", v.MimeType }, { "Owner", v.Owners?.FirstOrDefault()?.DisplayName } };

            Tag = BrowseTypes.ROOT;

            ContainerType = ContainerTypes.Regular;
        }
    }
}
