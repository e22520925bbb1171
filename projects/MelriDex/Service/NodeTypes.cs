namespace PriraTor.Connectors.MelriDex.Service
{
    /// <summary>
    /// The kinds of node a browse or search shows: the library tree's, and the virtual nodes above the libraries.
    /// </summary>
    internal enum NodeTypes
    {
        ServerRoot,
        DomainsTab,
        FavouritesTab,
        Domain,
        Folder,
        Document
    }
}
