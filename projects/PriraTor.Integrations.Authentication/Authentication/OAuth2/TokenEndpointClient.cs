/*
 * Posts token requests as form-encoded bodies to the options' token endpoint and turns the JSON
 * answer into an OAuthToken. The form starts from the caller's parameters, which the options'
 * additional parameters override. The client credentials are then added as the client
 * authentication method says, and null values are left out. An error answer that is JSON comes
 * back as a token with ErrorCode set, not as an exception. ToToken is also used by the flow to
 * build implicit-grant tokens from the fragment values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace PriraTor.Integrations.Authentication.OAuth2;

sealed class TokenEndpointClient : IOAuth2TokenEndpointClient
{
    readonly OAuth2AuthenticationOptions _options;
    readonly HttpClient _httpClient;

    public TokenEndpointClient(OAuth2AuthenticationOptions options)
    {
        _options = options;
        var handler = new HttpClientHandler();
        if (options.IgnoreSslCertificateErrors)
            handler.ServerCertificateCustomValidationCallback = (_, _, _, _) => true;
        _httpClient = new HttpClient(handler);
    }

    public async Task<OAuthToken> RequestTokenAsync(IDictionary<string, string> parameters, CancellationToken cancellation_token)
    {
        var form = new Dictionary<string, string>(parameters);
        // An additional parameter replaces a caller parameter with the same name.
        foreach (var item in _options.TokenEndpointAdditionalParameters ?? new Dictionary<string, string>())
            form[item.Key] = item.Value;

        using var request = new HttpRequestMessage(HttpMethod.Post, _options.TokenEndpointUri);
        if (_options.ClientAuthenticationMethod == ClientAuthenticationMethods.AuthorizationHeader)
        {
            // Id and secret are each percent-encoded before they are joined with a colon and
            // Base64-encoded; a null id or secret becomes empty.
            var credentials = Uri.EscapeDataString(_options.ClientId ?? "") + ":" + Uri.EscapeDataString(_options.ClientSecret ?? "");
            request.Headers.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(credentials)));
        }
        else
        {
            // With None and ClientSecretPost the id goes in the body; only ClientSecretPost adds
            // the secret.
            form["client_id"] = _options.ClientId;
            if (_options.ClientAuthenticationMethod == ClientAuthenticationMethods.ClientSecretPost)
                form["client_secret"] = _options.ClientSecret;
        }
        // Leaving out null values means, for example, that a null scope is not sent at all.
        request.Content = new FormUrlEncodedContent(form.Where(item => item.Value != null));
        request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

        using var response = await _httpClient.SendAsync(request, cancellation_token).ConfigureAwait(false);
        var body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

        JObject json = null;
        try
        {
            json = JObject.Parse(body);
        }
        catch (Exception) when (!response.IsSuccessStatusCode)
        {
            // This runs only for a body that is not JSON on a non-success status; a success status
            // with such a body lets the parse exception through unchanged.
            throw new HttpRequestException($"Token request failed: {(int)response.StatusCode} {response.ReasonPhrase}");
        }
        return ToToken(json);
    }

    /// <summary>The token of a token endpoint's JSON answer (RFC 6749 5.1 and 5.2).</summary>
    internal static OAuthToken ToToken(JObject json)
    {
        // A missing expires_in gives DateTimeOffset.MaxValue; 3600 gives the current UTC time plus
        // one hour.
        var expires_in = (int?)json["expires_in"];
        return new OAuthToken
        {
            AccessToken = (string)json["access_token"],
            TokenType = (string)json["token_type"],
            RefreshToken = (string)json["refresh_token"],
            Scope = (string)json["scope"],
            ExpiresAt = expires_in.HasValue ? DateTimeOffset.UtcNow.AddSeconds(expires_in.Value) : DateTimeOffset.MaxValue,
            ErrorCode = (string)json["error"],
            ErrorDescription = (string)json["error_description"]
        };
    }

    public void Dispose() => _httpClient.Dispose();
}
