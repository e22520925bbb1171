/*
 * Breadcrumb for a set of search results, labelled "Search Results - scope (term)"; the label is
 * built from the item's search at construction and can be rebuilt through SetName.
 */
namespace PriraTor.Integrations.UI.Wpf.BrowseWindow.ViewModels
{
    internal class BreadCrumbsButtonSearchResults : BreadCrumbsButton
    {
        public BreadCrumbsButtonSearchResults(ViewerItemSearchViewModel search_item) : base(search_item)
        {
            // If Search is null the label becomes "Search Results -  ()"; a null item throws here.
            var scope_desc = search_item.Search?.Description;
            var term = search_item.Search?.SearchTerm;
            Name = $"Search Results - {scope_desc} ({term})";
        }

        public void SetName(string nice_name, string search_term)
        {
            Name = $"Search Results - {nice_name} ({search_term})";
        }
    }
}
