namespace PriraTor.Connectors.MelriDex.Library
{
    /// <summary>
    /// The kinds of node in a library tree.
    /// </summary>
    public enum NodeTypes
    {
        Domain,
        Folder,
        Document
    }
}
