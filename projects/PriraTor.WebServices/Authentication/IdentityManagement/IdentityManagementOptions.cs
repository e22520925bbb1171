namespace PriraTor.WebServices.Authentication.IdentityManagement
{
    /// <summary>
    /// The OpenID Connect identity provider users sign in with, and this server's client registration there.
    /// </summary>
    public class IdentityManagementOptions
    {
        public required string Authority { get; init; }
        public required string ClientId { get; init; }
        public string ClientSecret { get; init; }
    }
}
