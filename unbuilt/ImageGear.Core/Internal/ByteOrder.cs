/*
 * Selects the byte order of multi-byte values. LittleEndian is the default value.
 */
namespace ImageGear.Internal {
    internal enum ByteOrder {
        LittleEndian = 0,
        BigEndian = 1
    }
}
