// Stands in for the 5.1 interfaces of the Interop.TRIMSDK COM interop (the HP Records Manager SDK), of which 104 imports the namespace but uses no type.
namespace Interop.TRIMSDK51
{
    internal static class NamespaceDoc
    {
    }
}
