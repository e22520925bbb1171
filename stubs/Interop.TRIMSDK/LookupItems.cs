// Stands in for the LookupItems interface of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the members 104 calls.
namespace Interop.TRIMSDK
{
    public interface LookupItems
    {
        string SearchString { get; set; }
        LookupItem ChooseOneUI(int parent_window);
    }
}
