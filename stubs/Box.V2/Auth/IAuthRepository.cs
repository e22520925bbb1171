// Stands in for Box.V2.Auth.IAuthRepository of the Box .NET SDK: where the client gets its session, and a new one
// when the API refuses the access token.
using System;
using System.Threading.Tasks;

namespace Box.V2.Auth
{
    public interface IAuthRepository
    {
        OAuthSession Session { get; }

        Task<OAuthSession> AuthenticateAsync(string authCode);

        Task<OAuthSession> RefreshAccessTokenAsync(string accessToken);

        Task LogoutAsync();

        event EventHandler SessionInvalidated;

        event EventHandler<SessionAuthenticatedEventArgs> SessionAuthenticated;
    }
}
