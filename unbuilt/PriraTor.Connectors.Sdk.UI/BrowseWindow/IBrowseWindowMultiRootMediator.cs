/*
 * Declares a mediator for browse windows with several roots. GetRootsAsync returns untyped
 * objects, which FromObject turns into IBrowseObjectBase items; exceptions arrive wrapped in
 * PubSubEventArgs.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;
using PriraTor.Connectors.Sdk.UI.Shared.Common;
using PriraTor.Connectors.Sdk.UI.Shared.Common.Presenters;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;
namespace PriraTor.Connectors.Sdk.UI.BrowseWindow {
    public interface IBrowseWindowMultiRootMediator {
        Task<System.Collections.Generic.List<object>> GetRootsAsync();
        void LogException(PubSubEventArgs<System.Exception> args);

        IBrowseObjectBase FromObject(object obj);
    }
}
