namespace PriraTor.Connectors.Sdk.UI.Shared.Common
{
    /// <summary>
    /// Kind of container an item is. This controls which menu entries are offered.
    /// </summary>
    public enum ContainerTypes
    {
        None,
        Root,
        Folder,
        SearchResults
    }
}
