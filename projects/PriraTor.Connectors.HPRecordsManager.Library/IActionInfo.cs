namespace PriraTor.Connectors.HPRecordsManager.Library
{
    /// <summary>
    /// Information about a TRIM action.
    /// </summary>
    public interface IActionInfo
    {
        string ActionName { get; }
        ILocationInfo RespLocation { get; }
    }
}
