// Stands in for the LocEAddress interface of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the members 104 calls.
namespace Interop.TRIMSDK
{
    public interface LocEAddress
    {
        string EAddress { get; set; }
        etEAddressType EAddressType { get; set; }
    }
}
