using Newtonsoft.Json;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Integrations.Authentication.OAuth2;

namespace PriraTor.ConnectorHost;

/// <summary>
/// The OAuth 2 tokens of the hosted connector's authentication handlers, kept by the application (its local settings,
/// as JSON under "OAuth2Token:" and the handler's key): the host has no user to sign in, the application gives the token.
/// </summary>
internal sealed class LocalSettingsTokenManager : IOAuth2TokenManager
{
    private readonly ILocalSettingsStore _store;

    public LocalSettingsTokenManager(ILocalSettingsStore store)
    {
        _store = store;
    }

    public OAuthToken GetToken(string key) => _store.Get("OAuth2Token:" + key) is { Length: > 0 } json ? JsonConvert.DeserializeObject<OAuthToken>(json) : null;

    public void SetToken(string key, OAuthToken token) => _store.Set("OAuth2Token:" + key, JsonConvert.SerializeObject(token));
}
