// Stands in for the Classifications interface of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the members 104 calls.
namespace Interop.TRIMSDK
{
    public interface Classifications : IClassifications
    {
        int Count { get; }
        Classification Item(object index);
        void Start();
        void SelectByChildClassifications(Classification parent);
    }
}
