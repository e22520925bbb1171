/*
 * Viewer item wrappers for the repository root, folders and documents. Each Initialise reads the
 * wrapped object to fill Id, Name and Tag, and for the root and folders the container type too.
 * Null-conditional reads let a missing object or missing metadata fall back to a null id and a
 * default name.
 */
using PriraTor.Connectors.DocuShare.Flex.Library.Models;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;
using PriraTor.Connectors.Sdk.UI.Shared.Common;
using System.Collections.Generic;

namespace PriraTor.Connectors.DocuShare.Flex.UI
{
    /// <summary>
    /// Represents the root folder of the DocuShare repository
    /// </summary>
    public class DocuShareFlexViewerItemRoot : ViewerItem
    {
        public DocuShareFlexViewerItemRoot(object root_folder)
            : base(root_folder)
        {
        }

        public override void Initialise()
        {
            // The cast accepts null, so a missing root still appears with the name "Root"; a
            // wrapped object that is not a Folder throws here.
            var root = (Folder)BaseObject;

            Id = root?.Handle;
            Name = root?.Displayable?.Title ?? "Root";
            Tag = BrowseTypes.ROOT;
            ContainerType = ContainerTypes.ROOT;
        }
    }

    /// <summary>
    /// Represents a folder object in the viewer
    /// </summary>
    public class DocuShareFlexViewerItemFolder : ViewerItem
    {
        public DocuShareFlexViewerItemFolder(object folder)
            : base(folder)
        {
        }

        public override void Initialise()
        {
            var folder = (Folder)BaseObject;

            Id = folder?.Handle;
            Name = folder?.Displayable?.Title ?? "";
            Tag = BrowseTypes.FOLDER;
            ContainerType = ContainerTypes.FOLDER;
        }
    }

    /// <summary>
    /// Represents a document object in the viewer
    /// </summary>
    public class DocuShareFlexViewerItemDocument : ViewerItem
    {
        public DocuShareFlexViewerItemDocument(object document)
            : base(document)
        {
        }

        public override void Initialise()
        {
            var doc = (Document)BaseObject;

            // A missing or non-integer size, including one too large for an int, leaves doc_size
            // at 0, so the formatted size shows zero bytes.
            int.TryParse(doc?.ContentBearing?.SizeInBytes, out int doc_size);

            Id = doc?.Handle;
            Name = doc?.Displayable?.Title ?? "";
            Properties = new Dictionary<string, object>
            {
                { "MimeType", doc?.ContentBearing?.Mimetype },
                { "Size", CommonFunctions.FormatFileSize(doc_size) },
            };
            Tag = BrowseTypes.DOCUMENT;
        }
    }
}
