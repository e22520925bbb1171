using System;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
    /// <summary>
    /// Information about a TRIM location, excluding custom properties.
    /// </summary>
    public interface ILocationInfo
    {
        Int32 Uri { get; }
        String SortName { get; }
        String FullFormattedName { get; }
        string EmailAddress { get; }
        string IdNumber { get; }
    }
}
