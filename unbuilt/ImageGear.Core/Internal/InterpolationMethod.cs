/*
 * Interpolation choices numbered from 1; 0 is not a named member.
 */
namespace ImageGear.Internal {
    internal enum InterpolationMethod {
        Nearest = 1,
        Bilinear = 2,
        Bicubic = 3
    }
}
