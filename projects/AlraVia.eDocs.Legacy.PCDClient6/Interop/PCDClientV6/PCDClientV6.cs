// The namespace PCDClient6.cs imports: its types are the global Interop.PCDClientV6 ones.
global using Interop.PCDClientV6;

namespace PriraTor.Connectors.AlraVia.eDocs.Legacy.Interop.PCDClientV6
{
}
