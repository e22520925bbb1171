/*
 * Declares the search side of a browse window. SearchAsync takes a browse item and returns a list
 * of browse items, and GetSearchContextAsync maps a SearchParameter to an untyped System.Enum.
 * FromObject adapts raw objects into browse items.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;
using PriraTor.Connectors.Sdk.UI.Shared.Common;
using PriraTor.Connectors.Sdk.UI.Shared.Common.Presenters;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow {
    public interface IBrowseWindowSearchMediator{
        Task<List<IBrowseObjectBase>> SearchAsync(IBrowseObjectBase browse_item);
        Task<System.Enum> GetSearchContextAsync(SearchParameter browse_item);
        void LogException(PubSubEventArgs<System.Exception> args);

        IBrowseObjectBase FromObject(object obj);
    }
}
