/*
 * Conversion options. Each value is a separate bit from 1 to 128, so options combine with OR.
 */
namespace ImageGear.Internal {
    internal enum ConversionOptions {
        PromoteDepth = 1,
        ReduceDepth = 2,
        Dither = 4,
        UsePalette = 8,
        KeepAlpha = 16,
        KeepExtra = 32,
        Signed = 64,
        SwapBytes = 128
    }
}
