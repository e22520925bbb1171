namespace PriraTor.Connectors.VelviNix.Financials.Authentication
{
    /// <summary>
    /// How the connector signs in: the connection's user and password, or the host's OAuth 2 token.
    /// </summary>
    public enum AuthenticationTypes
    {
        Login,
        OAuth
    }
}
