/*
 * Describes the kind of access requested. None is 0, so it is the default value.
 */
namespace ImageGear.Internal {
    internal enum AccessMode {
        None = 0,
        Read = 1,
        Write = 2
    }
}
