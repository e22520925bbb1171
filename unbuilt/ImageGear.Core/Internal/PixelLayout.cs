/*
 * Pixel storage layout choices, numbered from 1 with no zero member.
 */
namespace ImageGear.Internal {
    internal enum PixelLayout {
        Packed = 1,
        Planar = 2,
        Interleaved = 3
    }
}
