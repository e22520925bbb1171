using PriraTor.Integrations.UI.BrowseWindow;

namespace PriraTor.Connectors.Box.UI
{
    /// <summary>
    /// The kinds of Box item a browse window shows.
    /// </summary>
    internal static class BrowseTypes
    {
        public static readonly BrowseObjectDefinition ROOT = new BrowseObjectDefinition("Root");
        public static readonly BrowseObjectDefinition FOLDER = new BrowseObjectDefinition("Folder");
        public static readonly BrowseObjectDefinition DOCUMENT = new BrowseObjectDefinition("Document");
    }
}
