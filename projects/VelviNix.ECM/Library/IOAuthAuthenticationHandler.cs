namespace PriraTor.Connectors.VelviNix.Ecm.Library
{
    /// <summary>
    /// Hands a client the OAuth access token to send; null where the connection does not use OAuth.
    /// </summary>
    public interface IOAuthAuthenticationHandler
    {
        string GetAccessToken();
    }
}
