namespace PriraTor.Integrations.UI.BrowseWindow.ViewModels
{
    /// <summary>
    /// A step of the browse path, leading back to the item it wraps.
    /// </summary>
    public interface IBreadCrumbsButton
    {
        bool Active { get; set; }
        IViewerItem WrappedViewerItem { get; }
    }
}
