using System.Linq;
using PriraTor.Connectors.Sdk.UI.Shared.Common;

namespace PriraTor.Connectors.AlraVia.eDocs.Rest.UI
{
    /// <summary>
    /// The kinds of eDOCS object the browse window shows and lets the user select; with none given both may be selected.
    /// </summary>
    public class BrowseTypes : BrowseObjectDefinitions
    {
        public static readonly BrowseObjectDefinition FOLDER = new BrowseObjectDefinition("Folder");
        public static readonly BrowseObjectDefinition DOCUMENT = new BrowseObjectDefinition("Document");

        public BrowseTypes(params BrowseObjectDefinition[] args) : base(args)
        {
            if (!args.Any())
            {
                Add(FOLDER);
                Add(DOCUMENT);
            }
        }
    }
}
