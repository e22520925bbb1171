/*
 * Adapts the connector SDK's OAuth session to the Box SDK's IAuthRepository, so the Box client
 * gets and refreshes tokens through that session. CreateSessionAsync is the only way to build one:
 * it makes sure a token exists and converts it into a Box OAuthSession whose lifetime is the
 * seconds left until ExpiresAt.
 */
using Box.V2.Auth;
using PriraTor.Connectors.Sdk.OAuth;
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace PriraTor.Connectors.Box.Library
{
    internal class AuthRepository : IAuthRepository
    {
        #region Constructors
        private AuthRepository(ISession connectors_session, OAuthSession box_session)
        {
            ConnectorsSession = connectors_session;
            Session = box_session;
        }
        #endregion // Constructors

        #region IAuthRepository Members
        #region Properties
        public ISession ConnectorsSession { get; private set; }
        public OAuthSession Session { get; private set; }
        #endregion Properties

        #region Methods
        public static async Task<AuthRepository> CreateSessionAsync(ISession session)
        {
            // Ensure there is a token before converting to a Box token
            await session.GetTokenAsync().ConfigureAwait(false);

            PriraTor.Connectors.Sdk.OAuth.IToken token = session.CurrentToken;

            // ExpiresAt must be set, or .Value throws. The number passed on is the seconds
            // remaining until expiry.
            OAuthSession box_session = new OAuthSession(token.AccessToken, token.RefreshToken, (int)((DateTimeOffset)token.ExpiresAt.Value - DateTimeOffset.UtcNow).TotalSeconds, token.TokenType);

            return new AuthRepository(session, box_session);

        }
        public async Task<OAuthSession> AuthenticateAsync(string authCode)
        {
            // Exchanging an authorisation code is not supported; tokens come only from the SDK
            // session.
            throw new NotSupportedException();
        }

        public async Task LogoutAsync()
        {
            // The completed delay only gives the method an await; logout itself is the synchronous
            // session call.
            await Task.Delay(0);
            ConnectorsSession.LogOut();
        }

        /// <summary>
        /// The accessToken argument is ignored; the SDK session is invalidated and asked for a new
        /// token, which is converted the same way as in CreateSessionAsync.
        /// </summary>
        public async Task<OAuthSession> RefreshAccessTokenAsync(string accessToken)
        {
            // Invalidate current token
            ConnectorsSession.Invalidate();
            await ConnectorsSession.GetTokenAsync().ConfigureAwait(false);

            PriraTor.Connectors.Sdk.OAuth.IToken token = ConnectorsSession.CurrentToken;

            return new OAuthSession(token.AccessToken, token.RefreshToken, (int)((DateTimeOffset)token.ExpiresAt.Value - DateTimeOffset.UtcNow).TotalSeconds, token.TokenType);

        }
        #endregion Methods
        #region Events
        public event EventHandler<SessionAuthenticatedEventArgs> SessionAuthenticated;
        public event EventHandler SessionInvalidated;
        #endregion Events
        #endregion IAuthRepository Members
    }
}
