using System.Collections.Generic;
using PriraTor.Connectors.Sdk.UI.Shared.Common;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels
{
    /// <summary>
    /// One search request: the term, the kinds looked for and one context per kind on the current path.
    /// </summary>
    public class Search
    {
        public Dictionary<BrowseObjectDefinition, SearchContext> SearchContexts { get; } = new Dictionary<BrowseObjectDefinition, SearchContext>();

        public BrowseObjectDefinitions Scope { get; set; }

        public string SearchTerm { get; set; }
    }
}
