/*
 * Selects which image formats to enumerate: input (0), output (1) or all (2).
 */
namespace Omnipage16
{
    public enum IMAGEFORMATTYPE
    {
        eEnumInputFormats,
        eEnumOutputFormats,
        eEnumAllFormats
    }
}
