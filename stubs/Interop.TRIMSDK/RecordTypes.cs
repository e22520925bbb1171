// Stands in for the RecordTypes interface of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the members 104 calls.
namespace Interop.TRIMSDK
{
    public interface RecordTypes
    {
        RecordType ChooseOneUI(int parent_window);
        int Count { get; }
        RecordType Item(object index);
        void SelectAll();
        void SetFilter(rfRecordTypeFilter filter);
    }
}
