// Stands in for the SecurityLevels interface of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the members 104 calls.
namespace Interop.TRIMSDK
{
    public interface SecurityLevels
    {
        void SelectAll();
        SecurityLevel ChooseOneUI(int parent_window);
    }
}
