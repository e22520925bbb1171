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
        SearchResults,

        // The other spellings the connectors' viewer items use for their roots and their folders.
        ROOT = Root,
        Regular = Root,
        NotAContainer = Root,
        FOLDER = Folder,
        Dynamic = Folder,
        SubType1 = Folder,
        Container = Folder
    }
}
