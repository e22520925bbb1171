namespace PriraTor.Connectors.HPRecordsManager.Library
{
    /// <summary>
    /// Information about a TRIM lookup set.
    /// </summary>
    public interface ILookupSetInfo
    {
        string Name { get; }
        int Uri { get; }
    }
}
