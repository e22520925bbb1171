// Stands in for the SecurityCaveats interface of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the members 104 calls.
namespace Interop.TRIMSDK
{
    public interface SecurityCaveats
    {
        int Count { get; }
        SecurityCaveat Item(object index);
        void SelectAll();
        SecurityCaveats ChooseManyUI(int parent_window);
    }
}
