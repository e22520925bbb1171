// Stands in for the Classifications interface of the Interop.TRIMSDK82 COM interop (the HP Records Manager SDK): the members 104 calls.
namespace Interop.TRIMSDK82
{
    public interface Classifications : Interop.TRIMSDK.Classifications
    {
        string SearchString { get; set; }
        object Next();
    }
}
