using System.Linq;
using PriraTor.Connectors.Sdk.UI.Shared.Common;

namespace PriraTor.Connectors.DocuShare.Flex.UI
{
    /// <summary>
    /// The kinds of object the browse window shows and lets the user select.
    /// </summary>
    public class BrowseTypes : BrowseObjectDefinitions
    {
        public static readonly BrowseObjectDefinition ROOT = new BrowseObjectDefinition("Root");
        public static readonly BrowseObjectDefinition FOLDER = new BrowseObjectDefinition("Folder");
        public static readonly BrowseObjectDefinition DOCUMENT = new BrowseObjectDefinition("Document");

        /// <summary>
        /// With no arguments every kind is permitted.
        /// </summary>
        public BrowseTypes(params BrowseObjectDefinition[] args) : base(args)
        {
            if (!args.Any())
            {
                Add(ROOT);
                Add(FOLDER);
                Add(DOCUMENT);
            }
        }
    }
}
