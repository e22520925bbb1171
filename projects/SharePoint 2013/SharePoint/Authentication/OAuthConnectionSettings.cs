namespace PriraTor.Connectors.SharePoint.Authentication
{
    /// <summary>
    /// An Azure AD app registration: client id and secret and the redirect URI.
    /// </summary>
    public record OAuthConnectionSettings
    {
        public string ClientId { get; init; }
        public string ClientSecret { get; init; }
        public string RedirectUri { get; init; }
    }
}
