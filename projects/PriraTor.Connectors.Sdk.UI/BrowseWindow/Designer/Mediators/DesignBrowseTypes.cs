/*
 * Defines the designer's sample browse kinds as shared static BrowseObjectDefinition instances,
 * each created once from its name. A constructor then hands a chosen set of them to the
 * BrowseObjectDefinitions base.
 */
using PriraTor.Connectors.Sdk.UI.Shared.Common;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.Designer.Mediators
{
    /// <summary>
    /// The kinds the designer's sample mediator browses.
    /// </summary>
    public class DesignBrowseTypes : BrowseObjectDefinitions
    {
        public static readonly BrowseObjectDefinition COLLECTION_ROOT = new BrowseObjectDefinition("CollectionRoot");
        public static readonly BrowseObjectDefinition FOLDER_ROOT = new BrowseObjectDefinition("FolderRoot");
        public static readonly BrowseObjectDefinition COLLECTION = new BrowseObjectDefinition("Collection");
        public static readonly BrowseObjectDefinition FOLDER = new BrowseObjectDefinition("Folder");
        public static readonly BrowseObjectDefinition DOCUMENT = new BrowseObjectDefinition("Document");

        /// <summary>
        /// The params array lets a caller pass any subset of the static kinds, for example
        /// COLLECTION and FOLDER, straight to the base constructor.
        /// </summary>
        public DesignBrowseTypes(params BrowseObjectDefinition[] definitions) : base(definitions)
        {
        }
    }
}
