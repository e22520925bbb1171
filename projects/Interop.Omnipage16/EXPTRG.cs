/*
 * Export destinations: disk (0), mail (1) or clipboard (2), with -1 meaning undefined.
 */
namespace Omnipage16
{
    public enum EXPTRG
    {
        eExpUndefined = -1,
        eExpToDisk,
        eExpToMail,
        eExpToClipboard
    }
}
