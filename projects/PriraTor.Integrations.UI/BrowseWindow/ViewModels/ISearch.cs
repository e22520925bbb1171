using System.Collections.Generic;

namespace PriraTor.Integrations.UI.BrowseWindow.ViewModels
{
    /// <summary>
    /// A search request as a search mediator reads it: the term, the kinds looked for and one context per kind on the
    /// current path.
    /// </summary>
    public interface ISearch
    {
        Dictionary<IBrowseObjectDefinition, ISearchContext> SearchContexts { get; }
        IBrowseObjectDefinitions Scope { get; }
        string SearchTerm { get; }
    }
}
