namespace PriraTor.Connectors.Xero.Library
{
    /// <summary>
    /// What every request carries: the access token and the tenant it is for.
    /// </summary>
    public class RequestOptions
    {
        public string AccessToken { get; set; }

        public string TenantId { get; set; }
    }
}
