/*
 * Enumerates three credential kinds: basic, Windows and Windows pass-through.
 */
namespace PriraTor.Connectors.ObjectiveWebTalk.Library
{
    internal enum CredentialTypes
    {
        Basic,
        Windows,
        WindowsPassThrough
    }
}
