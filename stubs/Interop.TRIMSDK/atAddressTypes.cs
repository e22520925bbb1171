// Stands in for the atAddressTypes enum of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the values 104 uses.
namespace Interop.TRIMSDK
{
    public enum atAddressTypes
    {
        atStreet,
        atPostal,
    }
}
