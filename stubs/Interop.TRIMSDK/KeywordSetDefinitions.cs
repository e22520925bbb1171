// Stands in for the KeywordSetDefinitions interface of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the members 104 calls.
namespace Interop.TRIMSDK
{
    public interface KeywordSetDefinitions
    {
        KeywordSetDefinition ChooseOneUI(int parent_window);
    }
}
