/*
 * Drives the OAuth 2 handlers against a local TokenEndpoint that plays back queued JSON replies
 * and records each form post. The client-credentials tests use a handler from HandlerFactory,
 * which keeps tokens in memory. The sign-in test uses OAuth2SignInManagerFactory and saves tokens
 * through TokenManagerServiceFactory into a dictionary-backed repository. Each test checks what
 * the handler returned and also what the endpoint received, so the queued replies must be in the
 * same order as the requests.
 */
namespace PriraTor.Tests.IntegrationsAuthentication
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using Newtonsoft.Json;
    using PriraTor.Integrations.Authentication.OAuth2;
    using PriraTor.Integrations.TokenServices;
    using PriraTor.Integrations.TokenServices.Persistence;
    using Xunit;

    /// <summary>Tokens a connector or the server gets from the configured OAuth 2 token endpoint.</summary>
    public class OAuth2AuthenticationTests
    {
        /// <summary>
        /// A new factory is built on each call, so every handler gets its own
        /// InMemoryOAuth2TokenManager and no token carries over between handlers; through
        /// NotSupportedOAuth2SignInHandler, grants that need a signed-in user end in
        /// NotSupportedException.
        /// </summary>
        static IOAuth2AuthenticationHandlerFactory HandlerFactory()
            => new OAuth2AuthenticationHandlerFactory(new OAuth2AuthorisationFlowFactory(new TokenEndpointClientFactory()), new InMemoryOAuth2TokenManager(), new NotSupportedOAuth2SignInHandler());

        [Fact]
        public async Task ClientCredentialsToken_IsRequestedOnceKeptAndRefreshedAfterInvalidate()
        {
            // Two replies are queued in order: the first grant gets t1 with refresh token r1, and
            // the renewal after invalidation gets t2; a third request would get the endpoint's
            // fallback 500.
            using var endpoint = new TokenEndpoint()
                .Reply(200, "{\"access_token\":\"t1\",\"token_type\":\"Bearer\",\"expires_in\":3600,\"refresh_token\":\"r1\"}")
                .Reply(200, "{\"access_token\":\"t2\",\"token_type\":\"Bearer\",\"expires_in\":3600}");
            var handler = HandlerFactory().Create(new OAuth2AuthenticationOptions
            {
                GrantType = OAuth2GrantTypes.ClientCredentials,
                TokenEndpointUri = endpoint.Uri,
                ClientAuthenticationMethod = ClientAuthenticationMethods.AuthorizationHeader,
                ClientId = "app",
                ClientSecret = "s3cret",
                Scope = "api"
            });

            // The second call below must use the kept token; if it reached the endpoint it would
            // take the t2 reply and this assertion would fail.
            Assert.Equal("t1", (await handler.GetOrRenewTokenAsync(CancellationToken.None)).AccessToken);
            Assert.Equal("t1", (await handler.GetOrRenewTokenAsync(CancellationToken.None)).AccessToken);
            // Invalidating drops t1, so the next call renews with the stored refresh token r1 and
            // does not run a new client-credentials grant.
            await handler.InvalidateTokenAsync(CancellationToken.None);
            Assert.Equal("t2", (await handler.GetOrRenewTokenAsync(CancellationToken.None)).AccessToken);

            // Exactly two posts show that the repeated GetOrRenewTokenAsync sent no request.
            Assert.Equal(2, endpoint.Requests.Count);
            Assert.Equal(("client_credentials", "api"), (endpoint.Requests[0].Form["grant_type"], endpoint.Requests[0].Form["scope"]));
            // AuthorizationHeader sends the client id and secret as HTTP Basic credentials, which
            // are base64 of id:secret.
            Assert.Equal("Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("app:s3cret")), endpoint.Requests[0].Authorization);
            Assert.Equal(("refresh_token", "r1"), (endpoint.Requests[1].Form["grant_type"], endpoint.Requests[1].Form["refresh_token"]));
        }

        [Fact]
        public async Task RefusedRequest_ComesBackAsTheServersError_AndASignInGrantFailsWithoutAUser()
        {
            // One 401 reply with an OAuth error body; the handler gives it back as a token and
            // does not throw.
            using var endpoint = new TokenEndpoint().Reply(401, "{\"error\":\"invalid_client\",\"error_description\":\"unknown client\"}");
            var options = new OAuth2AuthenticationOptions { GrantType = OAuth2GrantTypes.ClientCredentials, TokenEndpointUri = endpoint.Uri, ClientId = "app" };

            var token = await HandlerFactory().Create(options).GetOrRenewTokenAsync(CancellationToken.None);

            // The server's error code and description arrive on the token object, and there is no
            // access token.
            Assert.Equal(("invalid_client", "unknown client", (string)null), (token.ErrorCode, token.ErrorDescription, token.AccessToken));
            // No ClientSecret is set, so only client_id goes in the form and no client_secret
            // field is posted.
            Assert.Equal("app", endpoint.Requests[0].Form["client_id"]);
            Assert.False(endpoint.Requests[0].Form.ContainsKey("client_secret"));
            // The same options are switched to the authorization-code grant, which needs user
            // sign-in that the factory's sign-in handler refuses.
            options.GrantType = OAuth2GrantTypes.AuthorizationCode;
            options.AuthorizationEndpointUri = new Uri("https://login.example/authorize");
            await Assert.ThrowsAsync<NotSupportedException>(() => HandlerFactory().Create(options).GetOrRenewTokenAsync(CancellationToken.None));
        }

        /// <summary>
        /// Token repository over a dictionary keyed by (user, integration id). It is its own
        /// factory, so every Create returns the same store and saved tokens stay visible to later
        /// readers.
        /// </summary>
        sealed class MemoryRepository : ITokenRepository, ITokenRepositoryFactory
        {
            readonly Dictionary<(string, string), string> _tokens = new();

            public ITokenRepository Create() => this;

            /// <summary>
            /// A missing key gives null instead of throwing.
            /// </summary>
            public Task<string> GetTokenAsync(string requesting_user, string integration_id, CancellationToken cancellation_token)
                => Task.FromResult(_tokens.TryGetValue((requesting_user, integration_id), out var value) ? value : null);

            public Task SaveTokenAsync(string requesting_user, string integration_id, string value, CancellationToken cancellation_token)
            {
                // Saving replaces any earlier value stored under the same key.
                _tokens[(requesting_user, integration_id)] = value;
                return Task.CompletedTask;
            }

            public Task DeleteTokenAsync(string requesting_user, string integration_id, CancellationToken cancellation_token)
            {
                _tokens.Remove((requesting_user, integration_id));
                return Task.CompletedTask;
            }
        }

        [Fact]
        public async Task ServerSignIn_ExchangesTheCallbackCodeAndKeepsTheTokenForTheProfileUntilSignOut()
        {
            using var endpoint = new TokenEndpoint().Reply(200, "{\"access_token\":\"t1\",\"expires_in\":60}");
            // Tokens go through MemoryRepository, so the test can read them back apart from the
            // manager.
            var tokens = new TokenManagerServiceFactory(new MemoryRepository());
            var factory = new OAuth2SignInManagerFactory(new OAuth2AuthorisationFlowFactory(new TokenEndpointClientFactory()), tokens);
            var options = new OAuth2AuthenticationOptions
            {
                GrantType = OAuth2GrantTypes.AuthorizationCode,
                AuthorizationEndpointUri = new Uri("https://login.example/authorize"),
                AuthorizationEndpointAdditionalParameters = new Dictionary<string, string> { ["prompt"] = "select_account" },
                TokenEndpointUri = endpoint.Uri,
                ClientAuthenticationMethod = ClientAuthenticationMethods.ClientSecretPost,
                ClientId = "app",
                ClientSecret = "s3cret",
                Scope = "files.read offline_access"
            };
            const string callback = "https://server.example/integrations/oauth/callback";
            // Reads the entry stored with the manager's source_name as the user and its source_id
            // as the integration id, which is where the test expects the token to be written.
            var stored = tokens.Create().GetToken(requesting_user: "profile-1", integration_id: "SharePoint");

            // The endpoint records each request before it answers, so the request list is complete
            // once HandleCallbackAsync returns, even after the manager is disposed.
            using (var manager = factory.Create(source_id: "SharePoint", source_name: "profile-1", authentication_options: options))
            {
                Assert.True(manager.RequiresUserInteraction);
                // The URL carries response_type=code, the client id, the URL-encoded callback, the
                // scope with its space encoded as %20, the state given, and then the additional
                // parameters last.
                Assert.Equal("https://login.example/authorize?response_type=code&client_id=app&redirect_uri=https%3A%2F%2Fserver.example%2Fintegrations%2Foauth%2Fcallback&scope=files.read%20offline_access&state=abc&prompt=select_account",
                    manager.GetAuthorizationUrl(callback, "abc").AbsoluteUri);

                // The callback URI carries code c1 and state abc, which matches the expected
                // state, so the manager exchanges c1 at the token endpoint.
                await manager.HandleCallbackAsync(new AcquireTokenContext(callback, new Uri(callback + "?code=c1&state=abc"), "abc"), CancellationToken.None);
                // The repository holds the token as JSON, so it is deserialized to OAuthToken to
                // read the access token.
                Assert.Equal("t1", JsonConvert.DeserializeObject<OAuthToken>((await stored.GetTokenValueAsync(cancellation_token: CancellationToken.None)).Value).AccessToken);

                // Sign-out should delete the stored entry; the check for that comes after the
                // manager is disposed.
                await manager.SignOut(CancellationToken.None);
            }

            var form = endpoint.Requests[0].Form;
            // ClientSecretPost puts the secret in the form body, and redirect_uri must match the
            // callback used to build the authorization URL.
            Assert.Equal(("authorization_code", "c1", callback, "s3cret"), (form["grant_type"], form["code"], form["redirect_uri"], form["client_secret"]));
            Assert.Null(await stored.GetTokenValueAsync());
        }
    }
}
