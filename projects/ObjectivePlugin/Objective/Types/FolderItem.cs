namespace ObjectivePlugin.Objective.Types
{
    /// <summary>
    /// A child of a folder: documents have the file type of their current version, containers their child count.
    /// </summary>
    internal class FolderItem
    {
        internal string ID { get; set; }
        internal string Name { get; set; }
        internal string FileType { get; set; }
        internal int ChildCount { get; set; }
    }
}
