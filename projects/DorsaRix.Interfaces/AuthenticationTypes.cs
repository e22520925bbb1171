namespace DorsaRix.Interfaces
{
    /// <summary>
    /// Session authentication types.
    /// </summary>
    public enum AuthenticationTypes
    {
        /// <summary>
        /// Credentials is zero, so it is the default; Windows means the current Windows identity,
        /// with no credentials entered.
        /// </summary>
        Credentials = 0,
        Windows
    }
}
