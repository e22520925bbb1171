namespace PriraTor.Connectors.MelriDex.Library
{
    /// <summary>
    /// How a session logs in: with a user name and password, or as the Windows user.
    /// </summary>
    public enum AuthenticationTypes
    {
        Credentials = 0,
        Windows
    }
}
