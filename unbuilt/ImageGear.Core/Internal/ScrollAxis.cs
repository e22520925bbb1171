/*
 * Scroll axis whose values 1 and 2 match ImGearScrollBarType HORIZONTAL and VERTICAL.
 */
namespace ImageGear.Internal {
    internal enum ScrollAxis {
        Horizontal = 1,
        Vertical = 2
    }
}
