/*
 * Describes a search as a scope, a term and a label, plus one search context per browse object
 * definition, keyed by that definition.
 */
using System.Collections.Generic;
using PriraTor.Integrations.UI.BrowseWindow;
using PriraTor.Integrations.UI.BrowseWindow.ViewModels;

namespace PriraTor.Integrations.UI.Wpf.BrowseWindow.ViewModels
{
    public class Search : ISearch
    {
        public Dictionary<IBrowseObjectDefinition, ISearchContext> SearchContexts { get; }
        public string Description { get; set; }
        public IBrowseObjectDefinitions Scope { get; set; }
        public string SearchTerm { get; set; }

        public Search()
        {
            SearchContexts = new Dictionary<IBrowseObjectDefinition, ISearchContext>();
        }

        /// <summary>
        /// Copies the entries into a new dictionary, so adding or removing contexts on the copy
        /// leaves the original untouched. The context objects and Scope are still shared by
        /// reference, and a null argument throws.
        /// </summary>
        public Search(Search old_search)
        {
            SearchContexts = new Dictionary<IBrowseObjectDefinition, ISearchContext>(old_search.SearchContexts);
            Scope = old_search.Scope;
            Description = old_search.Description;
            SearchTerm = old_search.SearchTerm;
        }
    }
}
