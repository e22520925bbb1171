/*
 * Runs the OAuth authorization code grant against Xero's login and token addresses by passing
 * every call to one provider from AuthorizationProviderFactory.
 */
using System;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.OAuth;

namespace PriraTor.Connectors.Xero.Shared
{
    /// <summary>
    /// The authorization code flow at Xero's identity server.
    /// </summary>
    public class XeroAuthorizationCodeFlow : IAuthorizationProvider
    {
        /// <summary>
        /// Both addresses go through XeroServer.Address, so setting XERO_SERVER_URL moves their
        /// scheme and host while keeping their paths.
        /// </summary>
        private readonly IAuthorizationProvider _flow = AuthorizationProviderFactory.Create(
            GrantTypes.AuthorizationCode,
            new AuthorizationServer(
                XeroServer.Address("https://login.xero.com/identity/connect/authorize"),
                XeroServer.Address("https://identity.xero.com/connect/token")));

        public Uri GetAuthorizationUri(OAuthClient client, string state) => _flow.GetAuthorizationUri(client, state);

        public Task<Token> GetTokenAsync(OAuthClient client, Uri redirect_uri) => _flow.GetTokenAsync(client, redirect_uri);

        public Task<Token> RefreshTokenAsync(OAuthClient client, IToken token) => _flow.RefreshTokenAsync(client, token);
    }
}
