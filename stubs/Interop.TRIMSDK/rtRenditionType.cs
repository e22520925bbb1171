// Stands in for the rtRenditionType enum of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the values 104 uses.
namespace Interop.TRIMSDK
{
    public enum rtRenditionType
    {
        rtOcr,
        rtLongevity,
        rtMultimedia,
        rtNativeMail,
        rtOther1,
    }
}
