// Stands in for the KeywordSetDefinition interface of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the members 104 calls.
namespace Interop.TRIMSDK
{
    public interface KeywordSetDefinition
    {
        int Uri { get; }
        string Name { get; }
        bool IsUserSet { get; }
        LookupItems CdsLookupItems { get; }
    }
}
