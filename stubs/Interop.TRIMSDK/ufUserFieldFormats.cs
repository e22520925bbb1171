// Stands in for the ufUserFieldFormats enum of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the values 104 uses.
namespace Interop.TRIMSDK
{
    public enum ufUserFieldFormats
    {
        ufString,
        ufNumber,
        ufBoolean,
        ufDate,
        ufDatetime,
        ufDecimal,
        ufText,
        ufCurrency,
        ufObject,
    }
}
