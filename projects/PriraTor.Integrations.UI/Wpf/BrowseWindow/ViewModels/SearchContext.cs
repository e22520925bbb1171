/*
 * Data holder for one search against a single browse object definition, with its id, label and
 * term; setting its properties raises no change notifications.
 */
using PriraTor.Integrations.UI.BrowseWindow;
using PriraTor.Integrations.UI.BrowseWindow.ViewModels;

namespace PriraTor.Integrations.UI.Wpf.BrowseWindow.ViewModels
{
    public class SearchContext : ISearchContext
    {
        public IBrowseObjectDefinition Context { get; set; }
        public string ContextId { get; set; }
        public string Description { get; set; }
        public string SearchTerm { get; set; }
    }
}
