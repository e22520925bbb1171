/*
 * Marks which parts of the display need updating. Each value is a separate bit, so Zoom | Scroll
 * gives 3.
 */
namespace ImageGear.Internal {
    internal enum DisplayUpdateFlags {
        Zoom = 1,
        Scroll = 2,
        Layout = 4,
        Background = 8,
        Resampling = 16,
        AntiAliasing = 32,
        Redraw = 128
    }
}
