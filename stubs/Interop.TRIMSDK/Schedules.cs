// Stands in for the Schedules interface of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the members 104 calls.
namespace Interop.TRIMSDK
{
    public interface Schedules
    {
        Schedule ChooseOneUI(int parent_window);
    }
}
