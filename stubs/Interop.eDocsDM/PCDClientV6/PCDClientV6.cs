// Stands in for the PCDClient 6 COM objects of the eDOCS DM client (Interop.PCDClientV6): the base interfaces 028's
// embedded interfaces extend, and the objects, on the stand-in's folder store.
using Interop.eDocsDM.PCDClient;

namespace Interop.PCDClientV6
{
    public interface IPCDError
    {
    }

    public interface IPCDDocObject
    {
    }

    public class PCDLogin : Login
    {
    }

    public class PCDGetLoginLibs : LoginLibs
    {
    }

    public class PCDDocObject : DocObject<PCDPropertyList>
    {
    }

    public class PCDPropertyList : PropertyList
    {
    }

    public class PCDSearch : Search
    {
    }

    public class PCDPutDoc : PutDoc<PCDPutStream>
    {
    }

    public class PCDPutStream : PutStream
    {
    }
}
