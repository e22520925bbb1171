/*
 * Chooses whether the SDK is forced to 32-bit or 64-bit.
 */
namespace PriraTor.Connectors.IxlevanAuthority.Library
{
    public enum SdkBitness
    {
        Force32Bit,
        Force64Bit
    }
}
