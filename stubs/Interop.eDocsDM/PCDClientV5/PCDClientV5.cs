// Stands in for the PCDClient 5 COM objects of the eDOCS DM client (Interop.PCDClientV5): the base interfaces 028's
// embedded interfaces extend, the error codes DMClient5 compares with, and the objects, on the stand-in's folder store.
using Interop.eDocsDM.PCDClient;

namespace Interop.PCDClientV5
{
    public interface IPCDError
    {
    }

    public interface IPCDDocObject
    {
    }

    public enum PCDErrorCode
    {
        PCD_ERROR_CODE_SUCCESS = 0,
        PCD_ERROR_CODE_NO_ERROR = 0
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
