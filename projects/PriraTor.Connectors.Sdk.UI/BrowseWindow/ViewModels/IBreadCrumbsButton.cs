/*
 * A breadcrumb entry wrapping a viewer item, with an active flag.
 */
namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels
{
    public interface IBreadCrumbsButton
    {
        bool Active { get; set; }
        IViewerItem WrappedViewerItem { get; }
    }
}
