namespace PriraTor.Connectors.SharePoint2013.Library
{
    /// <summary>
    /// Sign-in methods; the service connector and 127 spell some of them differently, so the other spellings are
    /// aliases of the same values.
    /// </summary>
    public enum AuthenticationMethods
    {
        Default,
        SharePointOnlineCredentials,
        SharePointOnlineCredentialsLegacy,
        ClaimsBased,
        OAuth,
        SharePointOnline = SharePointOnlineCredentials,
        SharePointOnlineLegacy = SharePointOnlineCredentialsLegacy,
        OAuthAuthorizationCode = OAuth
    }
}
