namespace PriraTor.Integrations.UI.BrowseWindow.ViewModels
{
    /// <summary>
    /// Layouts of the item view.
    /// </summary>
    public enum DisplayTypes
    {
        Tiles,
        List,
    }
}
