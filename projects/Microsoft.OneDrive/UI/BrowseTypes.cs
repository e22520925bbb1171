using PriraTor.Integrations.UI.BrowseWindow;

namespace PriraTor.Connectors.Microsoft.OneDrive.UI
{
    /// <summary>
    /// The kinds of OneDrive item a browse window shows: a drive (its root folder), a folder, a document.
    /// </summary>
    internal static class BrowseTypes
    {
        public static readonly BrowseObjectDefinition DRIVE = new BrowseObjectDefinition("Drive");
        public static readonly BrowseObjectDefinition FOLDER = new BrowseObjectDefinition("Folder");
        public static readonly BrowseObjectDefinition DOCUMENT = new BrowseObjectDefinition("Document");
    }
}
