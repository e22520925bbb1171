// Stands in for the RecLocations interface of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the members 104 calls.
namespace Interop.TRIMSDK
{
    public interface RecLocations
    {
        int Count { get; }
        RecLocation Item(object index);
    }
}
