// Stands in for the PropertyDefs interface of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the members 104 calls.
namespace Interop.TRIMSDK
{
    public interface PropertyDefs
    {
        PropertyDef this[int index] { get; }
        int Count { get; }
        void SelectAll(btyBaseObjectTypes object_type);
    }
}
