/*
 * License state. Unknown is 0, so it is the default value.
 */
namespace ImageGear.Internal {
    internal enum LicenseStatus {
        Unknown = 0,
        Valid = 1,
        Invalid = 2
    }
}
