namespace PriraTor.IntegrationServices.Contracts.V1.Models
{
    /// <summary>OAuth 2 grant a connector asks the client to use (the values of the connector SDK's).</summary>
    public enum OAuth2GrantTypes
    {
        AuthorizationCode,
        Implicit
    }
}
