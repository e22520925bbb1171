// Stands in for the RecordSearches interface of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the members 104 calls.
namespace Interop.TRIMSDK
{
    public interface RecordSearches
    {
        RecordSearch ChooseOneUI(int parent_window);
    }
}
