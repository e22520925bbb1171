using System;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
    /// <summary>
    /// Information about a TRIM record, excluding any custom properties.
    /// </summary>
    public interface IRecordInfo
    {
        string Title { get; }
        Int32 Uri { get; }
        string Number { get; }
        bool IsElectronic { get; }
        bool IsContainer { get; }
        string Extension { get; }
        RecordTypeInfo RecordType { get; }
        DateTime DateModified { get; }
        string CheckedOutPath { get; }
    }
}
