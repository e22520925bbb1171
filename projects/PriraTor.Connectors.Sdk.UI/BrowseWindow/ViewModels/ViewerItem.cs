namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels
{
    /// <summary>
    /// The base of the connectors' viewer items (roots, folders, documents).
    /// </summary>
    public class ViewerItem : ViewerItemViewModel<object>
    {
        public ViewerItem(object base_object) : base(base_object)
        {
        }
    }
}
