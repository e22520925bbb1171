/*
 * Lists the two layouts a browse view can use: tiles or a list.
 */
namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels {
    public enum DisplayTypes {
        Tiles,

        List
    }
}
