namespace PriraTor.Connectors.WorkSite.Library
{
    /// <summary>
    /// How an upload's ParentValue chooses where the document goes; None files it in no folder.
    /// </summary>
    internal enum ParentSelectionMode
    {
        None,
        FolderByID,
        PrivateSearchFolder,
        PublicSearchFolder,
        DocumentNewVersion,
        DocumentReplaceVersion,
        WorkspaceByCustomProperty,
        WorkspaceByDescription,
        WorkspaceByName
    }
}
