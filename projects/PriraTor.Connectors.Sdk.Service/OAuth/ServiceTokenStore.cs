using PriraTor.Connectors.Sdk.Service.Authorisation;

namespace PriraTor.Connectors.Sdk.OAuth;

/// <summary>
/// Token store of a service call: the token is the one the host obtained for the user and passed in
/// the client authorisation; storing null drops it for the rest of the call.
/// </summary>
public class ServiceTokenStore : ITokenStore
{
    readonly ClientAuthorisation _clientAuthorisation;

    public ServiceTokenStore(ClientAuthorisation client_authorisation)
    {
        _clientAuthorisation = client_authorisation;
    }

    public Token Token
    {
        get
        {
            var oauth = _clientAuthorisation?.OAuth;
            if (string.IsNullOrEmpty(oauth?.AccessToken))
                return null;
            return new Token
            {
                AccessToken = oauth.AccessToken,
                TokenType = "Bearer",
                ExpiresAt = oauth.ExpiresAt == default ? null : oauth.ExpiresAt.ToUniversalTime()
            };
        }
        set
        {
            if (_clientAuthorisation == null)
                return;
            _clientAuthorisation.OAuth = value == null
                ? null
                : new OAuth2ClientAuthorisation { AccessToken = value.AccessToken, ExpiresAt = value.ExpiresAt ?? default };
        }
    }
}
