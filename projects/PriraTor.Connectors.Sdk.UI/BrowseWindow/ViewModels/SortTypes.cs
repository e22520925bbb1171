/*
 * Sort orders for viewer items: none, by type, name or id.
 */
namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels
{
    public enum SortTypes
    {
        None,
        ByType,
        ByName,
        ById
    }
}
