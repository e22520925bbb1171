/*
 * Runs ServiceSession over a ServiceTokenStore that reads the host's ClientAuthorisation. The
 * tests check that the token is handed out while it is valid, cleared from that same object on
 * Invalidate, and refused once it has expired.
 */
namespace PriraTor.Tests.ConnectorSdkService
{
    using System;
    using System.Threading.Tasks;
    using PriraTor.Connectors.Sdk.OAuth;
    using PriraTor.Connectors.Sdk.Service.Authorisation;
    using Xunit;

    /// <summary>A service connector's OAuth session runs on the token the host signed the user in with.</summary>
    public class ServiceTokenStoreTests
    {
        [Fact]
        public async Task ServiceSession_HandsOutTheHostTokenAndAfterInvalidateAsksForASignIn()
        {
            var authorisation = new ClientAuthorisation
            {
                Type = InteractiveAuthorisationTypes.OAuth2,
                OAuth = new OAuth2ClientAuthorisation { AccessToken = "host-token", ExpiresAt = DateTime.UtcNow.AddHours(1) }
            };
            var session = new ServiceSession(new ConnectorSdkCore.LoggingTests.Context(), new OAuthClient(), new ServiceTokenStore(authorisation));

            Assert.Equal("host-token", await session.GetTokenAsync());

            session.Invalidate();

            // Invalidate writes back into the host's authorisation object and clears its access
            // token.
            Assert.Null(authorisation.OAuth.AccessToken);
            await Assert.ThrowsAsync<UnauthorizedAccessException>(() => session.GetTokenAsync());
        }

        [Fact]
        public async Task ServiceSession_RefusesAnExpiredHostToken()
        {
            // Expired five minutes ago. Only the OAuth part is set, with no Type.
            var authorisation = new ClientAuthorisation { OAuth = new OAuth2ClientAuthorisation { AccessToken = "old", ExpiresAt = DateTime.UtcNow.AddMinutes(-5) } };

            var session = new ServiceSession(new ConnectorSdkCore.LoggingTests.Context(), new OAuthClient(), new ServiceTokenStore(authorisation));

            // An expired host token gives UnauthorizedAccessException, just as an invalidated one
            // does.
            await Assert.ThrowsAsync<UnauthorizedAccessException>(() => session.GetTokenAsync());
        }
    }
}
