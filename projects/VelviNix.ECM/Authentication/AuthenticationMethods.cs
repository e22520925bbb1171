namespace PriraTor.Connectors.VelviNix.Ecm.Authentication
{
    /// <summary>
    /// How a connection signs in to the server.
    /// </summary>
    public enum AuthenticationMethods
    {
        Default,
        ClaimsBased,
        OAuth
    }
}
