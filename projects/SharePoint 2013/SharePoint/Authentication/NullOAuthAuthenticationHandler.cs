using System;

namespace PriraTor.Connectors.SharePoint.Authentication
{
    /// <summary>
    /// The handler for connections that do not sign in with OAuth.
    /// </summary>
    public class NullOAuthAuthenticationHandler : IOAuthAuthenticationHandler
    {
        public string GetAccessToken() => throw new InvalidOperationException("The connection does not use OAuth");
    }
}
