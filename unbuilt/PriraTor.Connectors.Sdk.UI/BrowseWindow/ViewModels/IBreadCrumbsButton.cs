/*
 * A breadcrumb entry is itself a browse object, with a name, an active flag and an underlying
 * browse object.
 */
using PriraTor.Connectors.Sdk.UI.Shared.Common;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels {
    public interface IBreadCrumbsButton : IBrowseObjectBase {
        bool Active { get; set; }
        string Name { get; set; }

        IBrowseObjectBase IViewerItem { get; }
    }
}
