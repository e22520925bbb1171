/*
 * Defines the three browse object kinds the Google Drive browser uses (root, folder and document)
 * and a set type that holds the kinds passed in or, when none are passed, all three.
 */
using PriraTor.Connectors.Sdk.UI.Shared.Common;
using System.Linq;

namespace PriraTor.Connectors.Google.Drive.UI
{
    public class BrowseTypes : BrowseObjectDefinitions
    {
        public static readonly BrowseObjectDefinition ROOT = new BrowseObjectDefinition("Root");
        public static readonly BrowseObjectDefinition FOLDER = new BrowseObjectDefinition("Folder");
        public static readonly BrowseObjectDefinition DOCUMENT = new BrowseObjectDefinition("Document");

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
