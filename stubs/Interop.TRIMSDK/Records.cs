// Stands in for the Records interface of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the members 104 calls.
namespace Interop.TRIMSDK
{
    public interface Records
    {
        int Count { get; }
        Record Item(object index);
        Record Next();
        void SelectContentsOf(Record container);
        void SelectFavorites();
        Record ChooseOneUI(int parent_window);
    }
}
