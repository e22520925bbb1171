/*
 * Drives the authorization code flow. It builds the sign-in address from the client and the state,
 * reads the code from the redirect query, and exchanges it at the token endpoint. Refreshing posts
 * a refresh_token grant to the same endpoint. Both requests go through RequestTokenAsync, which
 * adds the client credentials, throws on a failed status and maps the JSON reply through ToToken.
 * Subclasses can override ResponseType and the virtual methods and reuse ToToken and
 * ParseParameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Runtime.Serialization.Json;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;

namespace PriraTor.Connectors.Sdk.OAuth;

/// <summary>The authorization code flow: the code in the redirect is exchanged at the token endpoint, which also refreshes.</summary>
class AuthorizationCodeProvider : IAuthorizationProvider
{
    /// <summary>
    /// A single static client is shared by every provider instance and every request.
    /// </summary>
    static readonly HttpClient Http = new HttpClient();

    protected readonly AuthorizationServer Server;

    public AuthorizationCodeProvider(AuthorizationServer server)
    {
        Server = server;
    }

    protected virtual string ResponseType => "code";

    public Uri GetAuthorizationUri(OAuthClient client, string state)
    {
        // Entries whose value is null are left out of the query. The scope array is joined with
        // spaces, so ["read","write"] becomes scope=read%20write.
        var query = new Dictionary<string, string>
        {
            ["response_type"] = ResponseType,
            ["client_id"] = client.ClientId,
            ["redirect_uri"] = client.RedirectUri?.ToString(),
            ["scope"] = client.Scope == null ? null : string.Join(" ", client.Scope),
            ["state"] = state
        };
        var text = string.Join("&", query.Where(item => item.Value != null).Select(item => item.Key + "=" + Uri.EscapeDataString(item.Value)));
        var endpoint = Server.AuthorizationEndpoint.ToString();
        return new Uri(endpoint + (endpoint.Contains("?") ? "&" : "?") + text);
    }

    public virtual Task<Token> GetTokenAsync(OAuthClient client, Uri redirect_uri)
    {
        var values = ParseParameters(redirect_uri.Query);
        // A redirect that carries an error and no code gives null, and no request is made.
        if (!values.TryGetValue("code", out var code))
        {
            return Task.FromResult<Token>(null);
        }
        // The refresh_token argument is null because a code exchange has no old refresh token to
        // keep.
        return RequestTokenAsync(client, new Dictionary<string, string>
        {
            ["grant_type"] = "authorization_code",
            ["code"] = code,
            ["redirect_uri"] = client.RedirectUri?.ToString()
        }, null);
    }

    public virtual Task<Token> RefreshTokenAsync(OAuthClient client, IToken token)
    {
        // Without a refresh token nothing is posted and the result is null.
        if (string.IsNullOrEmpty(token?.RefreshToken))
        {
            return Task.FromResult<Token>(null);
        }
        // The old refresh token is passed on so it survives a reply that does not return a new
        // one.
        return RequestTokenAsync(client, new Dictionary<string, string>
        {
            ["grant_type"] = "refresh_token",
            ["refresh_token"] = token.RefreshToken
        }, token.RefreshToken);
    }

    /// <summary>Posts the form to the token endpoint; a response without a new refresh token keeps the old one.</summary>
    async Task<Token> RequestTokenAsync(OAuthClient client, Dictionary<string, string> form, string refresh_token)
    {
        // This changes the caller's form dictionary. The secret is added only when the client has
        // one.
        form["client_id"] = client.ClientId;
        if (!string.IsNullOrEmpty(client.ClientSecret))
        {
            form["client_secret"] = client.ClientSecret;
        }
        // Form entries with a null value, such as redirect_uri when the client has none, are not
        // sent.
        using var response = await Http.PostAsync(Server.TokenEndpoint, new FormUrlEncodedContent(form.Where(item => item.Value != null))).ConfigureAwait(false);
        var body = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
        if (!response.IsSuccessStatusCode)
        {
            // The exception carries only the status code and reason phrase, not the response body.
            throw new HttpRequestException($"Token request failed: {(int)response.StatusCode} {response.ReasonPhrase}");
        }
        // The JSON reader turns each top-level member into an element named after its key. A key
        // that is not a valid XML name arrives in the element's item attribute instead.
        // element.Value is the text of the value, so expires_in 3600 reads as "3600".
        var values = XElement.Load(JsonReaderWriterFactory.CreateJsonReader(body, XmlDictionaryReaderQuotas.Max))
            .Elements()
            .ToDictionary(element => element.Attribute("item")?.Value ?? element.Name.LocalName, element => element.Value);
        var token = ToToken(values);
        token.RefreshToken ??= refresh_token;
        return token;
    }

    /// <summary>The token of the response values (access_token, token_type, expires_in, refresh_token; the rest are kept).</summary>
    protected static Token ToToken(IDictionary<string, string> values)
    {
        var token = new Token();
        foreach (var item in values)
        {
            switch (item.Key)
            {
                case "access_token": token.AccessToken = item.Value; break;
                case "refresh_token": token.RefreshToken = item.Value; break;
                case "token_type": token.TokenType = item.Value; break;
                case "expires_in":
                    // Relative seconds become an absolute UTC time when the reply is parsed: 3600
                    // gives now plus one hour. Text that is not a number gives null, which
                    // SessionBase treats as never expiring.
                    token.ExpiresAt = int.TryParse(item.Value, out var seconds) ? DateTime.UtcNow.AddSeconds(seconds) : (DateTime?)null;
                    break;
                // Any other key, such as scope, is kept in AdditionalProperties.
                default: token.AdditionalProperties[item.Key] = item.Value; break;
            }
        }
        return token;
    }

    protected static Dictionary<string, string> ParseParameters(string text)
    {
        // Leading ? or # is trimmed, so both a query and a fragment can be parsed. Each pair is
        // split at its first =, + becomes a space, and the first of any repeated key wins. For
        // example, "?code=a%2Fb&state=x+y" gives code "a/b" and state "x y".
        return (text ?? "").TrimStart('?', '#')
            .Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries)
            .Select(pair => pair.Split(new[] { '=' }, 2))
            .GroupBy(pair => Uri.UnescapeDataString(pair[0]))
            .ToDictionary(group => group.Key, group => Uri.UnescapeDataString(group.First().Length > 1 ? group.First()[1].Replace('+', ' ') : ""));
    }
}
