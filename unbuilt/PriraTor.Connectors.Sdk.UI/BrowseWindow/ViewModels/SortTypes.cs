/*
 * Lists the sort orders a browse view offers: none, by type, by name or by id.
 */
namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels {
    public enum SortTypes {
        None,
        ByType,
        ByName,
        ById,
    }
}
