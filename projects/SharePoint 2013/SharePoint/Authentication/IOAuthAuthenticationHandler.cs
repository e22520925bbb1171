namespace PriraTor.Connectors.SharePoint.Authentication
{
    /// <summary>
    /// Supplies the access token an OAuth connection sends.
    /// </summary>
    public interface IOAuthAuthenticationHandler
    {
        string GetAccessToken();
    }
}
