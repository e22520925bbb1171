using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace PriraTor.Integrations.Authentication.OAuth2;

/// <summary>
/// One grant of the options: the sign-in address (authorization code, implicit), the token request
/// after the sign-in or without one (client credentials), and the refresh of a token.
/// </summary>
public sealed class OAuth2AuthorisationFlow : IDisposable
{
    readonly OAuth2AuthenticationOptions _options;
    readonly IOAuth2TokenEndpointClient _tokenEndpoint;

    public OAuth2AuthorisationFlow(OAuth2AuthenticationOptions options, IOAuth2TokenEndpointClient token_endpoint)
    {
        _options = options;
        _tokenEndpoint = token_endpoint;
    }

    /// <summary>True when the user signs in at the authorisation endpoint first.</summary>
    public bool RequiresUserInteraction => _options.GrantType == OAuth2GrantTypes.AuthorizationCode || _options.GrantType == OAuth2GrantTypes.Implicit;

    public Uri GetAuthorizationUri(string redirect_uri, string state)
    {
        var query = new Dictionary<string, string>
        {
            ["response_type"] = _options.GrantType == OAuth2GrantTypes.Implicit ? "token" : "code",
            ["client_id"] = _options.ClientId,
            ["redirect_uri"] = redirect_uri,
            ["scope"] = _options.Scope,
            ["state"] = state
        };
        foreach (var item in _options.AuthorizationEndpointAdditionalParameters ?? new Dictionary<string, string>())
            query[item.Key] = item.Value;

        var text = string.Join("&", query.Where(item => !string.IsNullOrEmpty(item.Value)).Select(item => item.Key + "=" + Uri.EscapeDataString(item.Value)));
        var endpoint = _options.AuthorizationEndpointUri.ToString();
        return new Uri(endpoint + (endpoint.Contains("?") ? "&" : "?") + text);
    }

    /// <summary>The token for the sign-in answer in context (or, without sign-in, for the client's own credentials).</summary>
    public Task<OAuthToken> AcquireTokenAsync(AcquireTokenContext context, CancellationToken cancellation_token)
    {
        switch (_options.GrantType)
        {
            case OAuth2GrantTypes.AuthorizationCode:
                var answer = ParseParameters(context.RequestUrl?.Query);
                if (!answer.TryGetValue("code", out var code))
                    return Task.FromResult(ErrorToken(answer));
                return _tokenEndpoint.RequestTokenAsync(new Dictionary<string, string>
                {
                    ["grant_type"] = "authorization_code",
                    ["code"] = code,
                    ["redirect_uri"] = context.RedirectUri
                }, cancellation_token);

            case OAuth2GrantTypes.Implicit:
                // The token comes in the fragment of the address the server returned to.
                var fragment = ParseParameters(context.RequestUrl?.Fragment);
                return Task.FromResult(fragment.ContainsKey("access_token") ? TokenEndpointClient.ToToken(JObject.FromObject(fragment)) : ErrorToken(fragment));

            case OAuth2GrantTypes.ClientCredentials:
                return _tokenEndpoint.RequestTokenAsync(new Dictionary<string, string>
                {
                    ["grant_type"] = "client_credentials",
                    ["scope"] = _options.Scope
                }, cancellation_token);

            default:
                throw new NotSupportedException($"OAuth 2 grant '{_options.GrantType}' needs credentials the options do not hold");
        }
    }

    /// <summary>A new token for the refresh token of token; null when it has none or the grant cannot refresh.</summary>
    public async Task<OAuthToken> RefreshTokenAsync(OAuthToken token, CancellationToken cancellation_token)
    {
        if (string.IsNullOrEmpty(token?.RefreshToken) || _options.GrantType == OAuth2GrantTypes.Implicit)
            return null;

        var refreshed = await _tokenEndpoint.RequestTokenAsync(new Dictionary<string, string>
        {
            ["grant_type"] = "refresh_token",
            ["refresh_token"] = token.RefreshToken,
            ["scope"] = _options.Scope
        }, cancellation_token).ConfigureAwait(false);

        // A server that does not rotate refresh tokens leaves the old one valid.
        refreshed.RefreshToken ??= token.RefreshToken;
        return refreshed;
    }

    static OAuthToken ErrorToken(IDictionary<string, string> answer)
    {
        answer.TryGetValue("error_description", out var description);
        return new OAuthToken
        {
            ErrorCode = answer.TryGetValue("error", out var error) ? error : "invalid_response",
            ErrorDescription = description ?? (error == null ? "The authorisation server returned neither a code nor an error" : null)
        };
    }

    static Dictionary<string, string> ParseParameters(string text)
    {
        return (text ?? "").TrimStart('?', '#')
            .Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries)
            .Select(pair => pair.Split(new[] { '=' }, 2))
            .GroupBy(pair => Uri.UnescapeDataString(pair[0]))
            .ToDictionary(group => group.Key, group => group.First().Length > 1 ? Uri.UnescapeDataString(group.First()[1].Replace('+', ' ')) : "");
    }

    public void Dispose() => _tokenEndpoint.Dispose();
}
