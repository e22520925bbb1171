namespace PriraTor.Connectors.WorkSite.Library
{
    /// <summary>
    /// Outcome of a WorkSite call that can show a dialog.
    /// </summary>
    internal enum ActionResults
    {
        Success,
        Cancelled,
        Error
    }
}
