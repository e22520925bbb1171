
/*
 * Enumerates four sign-in methods: Basic, OpenIdConnect, Windows and WindowsPassThrough.
 */
namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Authentication
{
    public enum AuthenticationTypes
    {
        Basic,
        OpenIdConnect,
        Windows,
        WindowsPassThrough
    }
}
