/*
 * Declares a designer-only set of browse object definitions. Each field is marked new, so it
 * shadows any inherited static of the same name, and is built from its own name string.
 */
using PriraTor.Integrations.UI.BrowseWindow;
using PriraTor.Integrations.UI.BrowseWindow.ViewModels;

namespace PriraTor.Integrations.UI.Wpf.BrowseWindow.Designer.Mediators
{
    public class DesignBrowseTypes : BrowseObjectDefinitions
    {
        /// <summary>
        /// Static hiding depends on the type named at the access: reads through DesignBrowseTypes
        /// resolve to these fields, while reads through BrowseObjectDefinitions still get the base
        /// values.
        /// </summary>
        public static new readonly BrowseObjectDefinition COLLECTION_ROOT = new BrowseObjectDefinition("CollectionRoot");
        public static new readonly BrowseObjectDefinition FOLDER_ROOT = new BrowseObjectDefinition("FolderRoot");
        public static new readonly BrowseObjectDefinition COLLECTION = new BrowseObjectDefinition("Collection");
        public static new readonly BrowseObjectDefinition FOLDER = new BrowseObjectDefinition("Folder");
        public static new readonly BrowseObjectDefinition DOCUMENT = new BrowseObjectDefinition("Document");
    }
}
