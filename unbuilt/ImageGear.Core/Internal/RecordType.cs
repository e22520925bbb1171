/*
 * Header, Data and Trailer record kinds. The values are not contiguous, so they cannot index an
 * array.
 */
namespace ImageGear.Internal {
    internal enum RecordType {
        Header = 2,
        Data = 3,
        Trailer = 6
    }
}
