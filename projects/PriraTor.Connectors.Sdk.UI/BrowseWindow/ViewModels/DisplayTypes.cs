/*
 * The two layouts, tiles and list, for showing viewer items.
 */
namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels
{
    public enum DisplayTypes
    {
        Tiles,
        List,
    }
}
