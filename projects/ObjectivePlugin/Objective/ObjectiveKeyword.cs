namespace ObjectivePlugin.Objective
{
    /// <summary>
    /// A keyword as the server returns it; ChildKeywordIDs holds its related keywords as tag,id pairs ("b" = broader).
    /// </summary>
    internal class ObjectiveKeyword
    {
        internal string ID { get; set; }
        internal string Name { get; set; }
        internal string ChildKeywordIDs { get; set; }
    }
}
