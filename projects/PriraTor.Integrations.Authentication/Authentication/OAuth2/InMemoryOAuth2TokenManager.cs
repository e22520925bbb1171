using System.Collections.Concurrent;

namespace PriraTor.Integrations.Authentication.OAuth2;

/// <summary>Keeps the tokens in memory, for the lifetime of this object.</summary>
public class InMemoryOAuth2TokenManager : IOAuth2TokenManager
{
    readonly ConcurrentDictionary<string, OAuthToken> _tokens = new ConcurrentDictionary<string, OAuthToken>();

    public OAuthToken GetToken(string key) => _tokens.TryGetValue(key, out var token) ? token : null;

    public void SetToken(string key, OAuthToken token) => _tokens[key] = token;
}
