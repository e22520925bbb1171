/*
 * Names three Security Clearance versions as values of an internal enum.
 */
namespace PriraTor.Plugins.LivelinkECM
{
    internal enum SecurityClearanceVersions
    {
        V4_1,
        V10_0,
        V10_5
    }
}
