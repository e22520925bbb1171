// Stands in for the etEAddressType enum of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the values 104 uses.
namespace Interop.TRIMSDK
{
    public enum etEAddressType
    {
        etMail,
    }
}
