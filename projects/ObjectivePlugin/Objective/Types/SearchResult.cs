namespace ObjectivePlugin.Objective.Types
{
    /// <summary>
    /// An object a search found, with its parent when asked for.
    /// </summary>
    internal class SearchResult
    {
        internal string ItemId { get; set; }
        internal string ItemName { get; set; }
        internal string ParentId { get; set; }
        internal string ParentName { get; set; }
    }
}
