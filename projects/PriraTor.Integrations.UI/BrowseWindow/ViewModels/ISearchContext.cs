namespace PriraTor.Integrations.UI.BrowseWindow.ViewModels
{
    /// <summary>
    /// Where a search looks: the kind and id of a root or folder on the current path.
    /// </summary>
    public interface ISearchContext
    {
        IBrowseObjectDefinition Context { get; }
        string ContextId { get; }
    }
}
