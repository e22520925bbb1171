namespace PriraTor.Integrations.UI.BrowseWindow.ViewModels
{
    /// <summary>
    /// Orderings of the item list (the By... spellings are the SDK browse window's).
    /// </summary>
    public enum SortTypes
    {
        None,
        Type,
        Name,
        Id,
        ByType = Type,
        ByName = Name,
        ById = Id,
    }
}
