/*
 * Search contract: SearchAsync returns the items found for a search item, and GetSearchScopeAsync
 * gives the object types a search context may cover.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;
using PriraTor.Connectors.Sdk.UI.Shared.Common;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow
{
    public interface IBrowseWindowSearchMediator
    {
        Task<List<IViewerItem>> SearchAsync(IViewerItem browse_item);
        Task<BrowseObjectDefinitions> GetSearchScopeAsync(SearchContext browse_item);
        void LogException(System.Exception ex);
    }
}
