// Stands in for the ActionDefs interface of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the members 104 calls.
namespace Interop.TRIMSDK
{
    public interface ActionDefs
    {
        void SelectAll();
        ActionDef ChooseOneUI(int parent_window);
    }
}
