using System;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
    /// <summary>
    /// Information about a TRIM classification.
    /// </summary>
    public interface IClassificationInfo
    {
        string IdNumber { get; }
        string Name { get; }
        string Title { get; }
        Int32 Uri { get; }
    }
}
