namespace PriraTor.Integrations.UI.BrowseWindow.ViewModels
{
    /// <summary>
    /// What navigating to an item does: a root starts the path afresh, a parent (folder) adds to it, and a branch (a
    /// search, whose results are searched for) is shown as it is; other items are not navigated into.
    /// </summary>
    public enum ContainerTypes
    {
        None,
        Root,
        Parent,
        Branch,
        Search = Branch,
    }
}
