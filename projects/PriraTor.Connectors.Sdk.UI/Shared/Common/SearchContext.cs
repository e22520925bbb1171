namespace PriraTor.Connectors.Sdk.UI.Shared.Common
{
    /// <summary>
    /// Where a search looks: the kind and id of a root or folder on the current path.
    /// </summary>
    public class SearchContext
    {
        public BrowseObjectDefinition Context { get; set; }

        public string ContextId { get; set; }
    }
}
