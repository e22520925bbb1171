using PriraTor.Connectors.Sdk.UI.Shared.Common;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels
{
    /// <summary>
    /// A search as a viewer item, so its results sit in navigation and breadcrumbs like a folder's; every search has
    /// the Id "Search", so one breadcrumb stands for the latest search.
    /// </summary>
    public class ViewerItemSearch : ViewerItemViewModel<Search>
    {
        public ViewerItemSearch(Search search) : base(search)
        {
        }

        public override void Initialise()
        {
            Id = "Search";
            ContainerType = ContainerTypes.SearchResults;
            Name = $"Search Results - {BaseObject?.Scope?.GetCollectiveDescription()} ({BaseObject?.SearchTerm})";
        }
    }
}
