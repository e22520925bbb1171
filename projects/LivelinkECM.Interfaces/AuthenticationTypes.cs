/*
 * Which sign-in a connection uses: user credentials, Windows, or OTDS.
 */
namespace LivelinkECM.Interfaces
{
    public enum AuthenticationTypes
    {
        Credentials,
        Windows,
        OTDS
    }
}
