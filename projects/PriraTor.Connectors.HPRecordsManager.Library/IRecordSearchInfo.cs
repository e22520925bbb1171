namespace PriraTor.Connectors.HPRecordsManager.Library
{
    /// <summary>
    /// Information about a TRIM search, excluding any custom properties.
    /// </summary>
    public interface IRecordSearchInfo
    {
        string Name { get; }
        int Uri { get; }
    }
}
