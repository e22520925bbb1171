namespace ObjectivePlugin.Objective.Types
{
    /// <summary>
    /// The source version number the upload links from: 0 is the document's current version.
    /// </summary>
    internal static class LinkObjects_LinkType
    {
        internal const int Reference = 0;
    }
}
