/*
 * Selects bit order within a byte. MostSignificantFirst is the default value.
 */
namespace ImageGear.Internal {
    internal enum BitOrder {
        MostSignificantFirst = 0,
        LeastSignificantFirst = 1
    }
}
