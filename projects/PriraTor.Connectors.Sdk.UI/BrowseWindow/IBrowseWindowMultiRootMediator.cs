/*
 * Contract for windows offering several roots, returned together by GetRootsAsync, plus error
 * reporting.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow
{
    public interface IBrowseWindowMultiRootMediator
    {
        Task<List<IViewerItem>> GetRootsAsync();
        void LogException(System.Exception ex);
    }
}
