/*
 * Drives the SDK's OAuth pieces end to end: an authorization-code provider against a local HTTP
 * token endpoint, a ServiceSession over an in-memory token store, and TokenSerializer's round trip
 * of a token through text. The first test answers both token requests itself and keeps each
 * request body. Its assertions can then check both what the provider sent and what it made of the
 * replies.
 */
namespace PriraTor.Tests.ConnectorSdkCore
{
    using System;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading.Tasks;
    using PriraTor.Connectors.Sdk.OAuth;
    using Xunit;

    /// <summary>Signing in and renewing tokens as the OAuth connectors (Dropbox, Google Drive, Xero, FE NXT) do.</summary>
    public class OAuthTests
    {
        [Fact]
        public async Task AuthorizationCode_ExchangesCodeThenRefreshesKeepingTheRefreshToken()
        {
            // Port 0 lets the OS choose a free port. The listener is stopped at once so that
            // HttpListener can take that port for the token endpoint.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            var port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            var prefix = $"http://127.0.0.1:{port}/";
            using var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            var forms = new System.Collections.Generic.List<string>();
            // Serves exactly two requests, in order. The code exchange gets a token with a refresh
            // token and tenant_id; the refresh gets one with neither.
            _ = Task.Run(async () =>
            {
                for (var i = 0; i < 2; i++)
                {
                    var call = await listener.GetContextAsync();
                    // The whole form-encoded body is kept for the asserts on forms[0] and
                    // forms[1].
                    forms.Add(new StreamReader(call.Request.InputStream).ReadToEnd());
                    var body = i == 0
                        ? "{\"access_token\":\"A1\",\"token_type\":\"Bearer\",\"expires_in\":3600,\"refresh_token\":\"R1\",\"tenant_id\":\"T9\"}"
                        : "{\"access_token\":\"A2\",\"token_type\":\"Bearer\",\"expires_in\":60}";
                    var bytes = Encoding.UTF8.GetBytes(body);
                    call.Response.ContentType = "application/json";
                    call.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    call.Response.Close();
                }
            });
            var client = new OAuthClient { ClientId = "id", ClientSecret = "secret", RedirectUri = new Uri("http://localhost/done"), Scope = new[] { "a", "b" } };
            // Both endpoints point at the local listener. Only the token endpoint is actually
            // requested; the authorize URI is only built.
            var provider = AuthorizationProviderFactory.Create(GrantTypes.AuthorizationCode, new AuthorizationServer(new Uri(prefix + "authorize"), new Uri(prefix + "token")));

            var sign_in = provider.GetAuthorizationUri(client, "xyz").AbsoluteUri;
            // The redirect carries code C%2F1 and the same state xyz passed to
            // GetAuthorizationUri, and the exchange form keeps the code percent-encoded.
            var token = await provider.GetTokenAsync(client, new Uri("http://localhost/done?code=C%2F1&state=xyz"));
            var renewed = await provider.RefreshTokenAsync(client, token);

            // The scopes are joined by a space, encoded as %20, and the redirect URI is fully
            // percent-encoded.
            Assert.StartsWith(prefix + "authorize?response_type=code&client_id=id&redirect_uri=http%3A%2F%2Flocalhost%2Fdone&scope=a%20b&state=xyz", sign_in);
            Assert.Contains("grant_type=authorization_code&code=C%2F1", forms[0]);
            Assert.Equal(("A1", "R1", "T9"), (token.AccessToken, token.RefreshToken, token.AdditionalProperties["tenant_id"]));
            // expires_in of 3600 becomes a UTC expiry about an hour ahead; the one-minute margin
            // on each side absorbs the time the calls take.
            Assert.InRange(token.ExpiresAt.Value, DateTime.UtcNow.AddMinutes(59), DateTime.UtcNow.AddMinutes(61));
            Assert.Contains("grant_type=refresh_token&refresh_token=R1", forms[1]);
            // The refresh reply has no refresh_token, so the renewed token keeps R1 from the
            // earlier one.
            Assert.Equal(("A2", "R1"), (renewed.AccessToken, renewed.RefreshToken));
        }

        [Fact]
        public async Task ServiceSession_GivesTheStoredTokenUntilInvalidatedAndCannotSignIn()
        {
            // SessionData holds the token that MemoryTokenStore serves. It is checked again after
            // Invalidate, to show the stored refresh token is left as it was.
            var data = new SessionData(new OAuthClient(), new Token { AccessToken = "A", RefreshToken = "R", ExpiresAt = DateTime.UtcNow.AddHours(1) });
            var context = new LoggingTests.Context();
            var session = new ServiceSession(context, data.Client, new MemoryTokenStore(context, data));

            Assert.Equal("A", await session.GetTokenAsync());
            session.Invalidate();
            Assert.Equal("R", data.Token.RefreshToken);
            // After Invalidate the session cannot sign in by itself, so asking for a token throws
            // UnauthorizedAccessException.
            await Assert.ThrowsAsync<UnauthorizedAccessException>(session.GetTokenAsync);
            session.LogOut();
            Assert.Null(session.CurrentToken);
        }

        [Fact]
        public void TokenSerializer_RoundTripsATokenKeptInASetting()
        {
            var token = new Token { AccessToken = "A", RefreshToken = "R", TokenType = "Bearer", ExpiresAt = new DateTime(2030, 1, 2, 3, 4, 5, DateTimeKind.Utc) };
            token.AdditionalProperties["tenant_id"] = "T";

            var copy = TokenSerializer.Deserialize(TokenSerializer.Serialize(token));

            // ExpiresAt is compared after ToUniversalTime, because the deserialized value need not
            // come back with the UTC kind.
            Assert.Equal((token.AccessToken, token.RefreshToken, token.TokenType, token.ExpiresAt), (copy.AccessToken, copy.RefreshToken, copy.TokenType, copy.ExpiresAt?.ToUniversalTime()));
            Assert.Equal("T", copy.AdditionalProperties["tenant_id"]);
            // Empty text deserializes to null rather than throwing.
            Assert.Null(TokenSerializer.Deserialize(""));
        }
    }
}
