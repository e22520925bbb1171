// Stands in for the SecurityLevel interface of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the members 104 calls.
namespace Interop.TRIMSDK
{
    public interface SecurityLevel
    {
        int Uri { get; }
        string Name { get; }
    }
}
