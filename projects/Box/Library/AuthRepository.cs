using System;
using System.Threading.Tasks;
using Box.V2.Auth;
using PriraTor.Connectors.Sdk.OAuth;

namespace PriraTor.Connectors.Box.Library;

/// <summary>
/// Feeds the storage client the host session's access token instead of running its own OAuth flow.
/// </summary>
internal class AuthRepository : IAuthRepository
{
    private readonly ISession _connectorSession;
    public OAuthSession Session { get; private set; }
    public event EventHandler SessionInvalidated;
    public event EventHandler<SessionAuthenticatedEventArgs> SessionAuthenticated;

    private AuthRepository(ISession connectors_session, OAuthSession box_session)
    {
        _connectorSession = connectors_session;
        Session = box_session;
    }

    /// <summary>
    /// Builds the repository with the token the host holds now; a new token is fetched only after
    /// the service rejects this one.
    /// </summary>
    public static async Task<AuthRepository> CreateSessionAsync(ISession session)
    {
        var access_token = await session.GetAccessTokenAsync().ConfigureAwait(false);
        var box_session = CreateOAuthSessionFromAccessToken(access_token);
        return new AuthRepository(session, box_session);
    }
    
    /// <summary>
    /// The host owns sign-in and sign-out, so the client's own code exchange and logout are not
    /// supported here.
    /// </summary>
    public Task<OAuthSession> AuthenticateAsync(string auth_code)
    {
        throw new System.NotSupportedException();
    }

    public Task LogoutAsync()
    {
        throw new System.NotSupportedException();
    }

    /// <summary>
    /// Called when the Box client receives an unauthorized error from the API.
    /// </summary>
    public async Task<OAuthSession> RefreshAccessTokenAsync(string access_token)
    {
        // We have been unauthorized so lets trigger a refresh of the access token. Do this
        // by invalidating the current session.
        await _connectorSession.InvalidateAsync().ConfigureAwait(false);

        // Now get the new access token. This updates the stored access token and triggers
        // a refresh if required.
        access_token = await _connectorSession.GetAccessTokenAsync().ConfigureAwait(false);

        // Create an OAuth session object from this token.
        Session = CreateOAuthSessionFromAccessToken(access_token);
        // Session is replaced before returning so later reads of this property use the new token
        // too.
        return Session;
    }

    private static OAuthSession CreateOAuthSessionFromAccessToken(string access_token)
    {
        // When constructing the session set the access token and remove the refresh token
        // as this is not required.
        return new OAuthSession(access_token, null, 0, "bearer");
    }
}
