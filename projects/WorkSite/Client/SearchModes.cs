namespace PriraTor.Connectors.WorkSite.Client
{
    /// <summary>
    /// What the WorkSite search form lists.
    /// </summary>
    internal enum SearchModes
    {
        DocumentClasses,
        DocumentSubClasses,
        Users,
        CustomAttribute
    }
}
