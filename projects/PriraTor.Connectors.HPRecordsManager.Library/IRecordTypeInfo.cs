namespace PriraTor.Connectors.HPRecordsManager.Library
{
    /// <summary>
    /// Information about a TRIM RecordType.
    /// </summary>
    public interface IRecordTypeInfo
    {
        string Name { get; }
        int Uri { get; }
        bool AllowReplace { get; }
        bool AllowVersions { get; }
        bool HasElectronicStore { get; }
    }
}
