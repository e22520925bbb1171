namespace PriraTor.Connectors.WorkSite.Client
{
    /// <summary>
    /// How an output is saved when the job began from an imported document.
    /// </summary>
    internal enum SaveAsOption
    {
        NewDocument,
        NewVersion,
        ReplaceOriginal
    }
}
