// Stands in for the LookupItem interface of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the members 104 calls.
namespace Interop.TRIMSDK
{
    public interface LookupItem
    {
        string Name { get; }
    }
}
