// Stands in for the RecordSearch interface of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the members 104 calls.
using System;

namespace Interop.TRIMSDK
{
    public interface RecordSearch
    {
        int Uri { get; }
        string Name { get; }
        int ErrorCode { get; }
        string ErrorMessage { get; }
        void AddBarcodeClause(string barcode, bool is_container);
        void AddClassificationClause(Classification classification);
        void AddContainedWithinClause(Record container);
        void AddDateClosedClause(DateTime from, DateTime to);
        void AddDateCreatedClause(DateTime from, DateTime to);
        void AddExternalIDClause(string from, string to);
        void AddRecordNumberClause(string number);
        void AddTitleWordClause(string words);
        void AddTrayClause(ttTrayType tray);
        void AddUrisClause(string uris);
        void AddUserFieldClause(FieldDefinition field, string value);
        void And();
        void Or();
        void FilterClear(sfSearchFilterTypes filter);
        void FilterRecordType(RecordType record_type, bool include);
        void FilterFileTypes(string file_types);
        bool EditQueryUI(int parent_window);
        Records GetRecords();
        Record GetNext();
        void Start();
    }
}
