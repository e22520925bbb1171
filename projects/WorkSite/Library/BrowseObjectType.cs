namespace PriraTor.Connectors.WorkSite.Library
{
    /// <summary>
    /// Kinds of object a browse may offer for selection.
    /// </summary>
    internal enum BrowseObjectType
    {
        File,
        Folder,
        Workspace
    }
}
