/*
 * Wraps a Dropbox file's metadata as a document item for the browse window, exposing its id, name
 * and formatted size and tagging it as a document.
 */
using System.Collections.Generic;
using System.Windows;
using Dropbox.Api.Files;
using PriraTor.Connectors.Dropbox.Library;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;
using PriraTor.Connectors.Sdk.UI.Shared.Common;
using FileInfo = PriraTor.Connectors.Sdk.Core.FileInfo;

namespace PriraTor.Connectors.Dropbox.UI
{
    public class DropboxViewerItemDocument : ViewerItem
    {
        public DropboxViewerItemDocument(object document) : base(document)
        {
        }
        public override void Initialise()
        {
            // The base object must be FileMetadata, or this cast throws. Size is unsigned and is
            // cast to long for formatting.
            var document = (FileMetadata)BaseObject;
            Id = document.Id;
            Name = document.Name;
            var properties = new Dictionary<string, object>
            {
                {"Size", CommonFunctions.FormatFileSize((long)document.Size)}
            };
            Properties = properties;
            Tag = BrowseTypes.DOCUMENT;
        }

    }
}
