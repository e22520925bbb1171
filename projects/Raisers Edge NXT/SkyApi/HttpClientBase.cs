/*
 * Sends JSON requests to one REST API for the subclasses through protected GET, POST, PATCH and
 * DELETE helpers, all of which go through SendAsync. SendAsync builds the address from the base
 * address, the relative path and an escaped query. It adds a bearer token from the authentication
 * handler and the subscription key header, then turns the response body into the requested type. A
 * 401 answer leads to one token invalidation and a second attempt; any other non-success status
 * surfaces as ApiException from ReadAsync. UploadFileAsync shares only the HttpClient, the logger
 * and ReadAsync, and sends a raw stream to an absolute address without these headers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Api;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Exceptions;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi
{
    /// <summary>
    /// JSON requests to one SKY API, relative to its base address, with the handler's bearer token and the
    /// subscription key; a request answered 401 is sent once more with a renewed token. SKYAPI_SERVER_URL, when set,
    /// replaces the scheme and host of the base address (the path stays); otherwise the client's own address is used.
    /// </summary>
    internal abstract class HttpClientBase : IDisposable
    {
        /// <summary>
        /// Null properties are left out of serialized bodies, so a PATCH sends only the properties
        /// that are non-null on the body object; responses are deserialized with default settings,
        /// not these.
        /// </summary>
        private static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };

        /// <summary>
        /// One HttpClient per instance, reused for every request and disposed in Dispose.
        /// </summary>
        private readonly HttpClient _httpClient = new HttpClient();
        private readonly Uri _baseUri;
        private readonly ILogger _logger;
        private readonly IAuthenticationHandler _authenticationHandler;
        private readonly Subscription _subscription;

        protected HttpClientBase(Uri base_uri, ILogger logger, IAuthenticationHandler authentication_handler, Subscription subscription)
        {
            var server = Environment.GetEnvironmentVariable("SKYAPI_SERVER_URL");
            // The server value loses its trailing slash because AbsolutePath starts with one, so a
            // server ending in '/' joined with the base path /constituent/v1/ gives a single slash
            // between them; the base path keeps its own trailing slash, which the relative
            // resolution in SendAsync depends on.
            _baseUri = string.IsNullOrEmpty(server) ? base_uri : new Uri(server.TrimEnd('/') + base_uri.AbsolutePath);
            _logger = logger;
            _authenticationHandler = authentication_handler;
            _subscription = subscription;
        }

        protected Task<T> GetAsync<T>(string path, Dictionary<string, string> query_parameters, CancellationToken cancellation_token)
        {
            return SendAsync<T>(HttpMethod.Get, path, query_parameters, null, cancellation_token);
        }

        protected Task<TResult> PostAsync<TBody, TResult>(string path, TBody body, Dictionary<string, string> query_parameters, CancellationToken cancellation_token)
        {
            // The body is serialized once, before SendAsync's loop, so a retry sends the same
            // JSON.
            return SendAsync<TResult>(HttpMethod.Post, path, query_parameters, JsonConvert.SerializeObject(body, JsonSettings), cancellation_token);
        }

        protected Task PatchAsync<TBody>(string path, TBody body, Dictionary<string, string> query_parameters, CancellationToken cancellation_token)
        {
            return SendAsync<object>(new HttpMethod("PATCH"), path, query_parameters, JsonConvert.SerializeObject(body, JsonSettings), cancellation_token);
        }

        protected Task DeleteAsync(string path, Dictionary<string, string> query_parameters, CancellationToken cancellation_token)
        {
            return SendAsync<object>(HttpMethod.Delete, path, query_parameters, null, cancellation_token);
        }

        /// <summary>Sends a document's content where its file definition says, as it says (no token: the address carries its own rights).</summary>
        public async Task UploadFileAsync(FileUploadRequest upload_request, Stream stream, string content_type, CancellationToken cancellation_token = default)
        {
            // Method defaults to PUT when the definition gives none; Url is used as given and is
            // not joined to _baseUri.
            using var request = new HttpRequestMessage(new HttpMethod(upload_request.Method ?? "PUT"), upload_request.Url) { Content = new StreamContent(stream) };
            // Content type defaults to application/octet-stream; MediaTypeHeaderValue.Parse throws
            // FormatException on a malformed value.
            request.Content.Headers.ContentType = MediaTypeHeaderValue.Parse(content_type ?? "application/octet-stream");
            _logger.LogDebug("{method} {url}", request.Method, request.RequestUri);
            using var response = await _httpClient.SendAsync(request, cancellation_token).ConfigureAwait(false);
            // The body is read only so that a failure status throws ApiException with the answer's
            // text; on success it is discarded.
            await ReadAsync(response).ConfigureAwait(false);
        }

        private async Task<T> SendAsync<T>(HttpMethod method, string path, Dictionary<string, string> query_parameters, string json, CancellationToken cancellation_token)
        {
            // Keys and values are escaped separately and a null value becomes an empty string,
            // e.g. {"q": "a b", "x": null} gives ?q=a%20b&x=.
            var query = query_parameters == null || query_parameters.Count == 0 ? "" : "?" + string.Join("&", query_parameters.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value ?? "")));
            // Standard relative resolution: with a base path ending in '/', "constituents/5" is
            // appended to it; a path starting with '/' replaces the base's whole path.
            var uri = new Uri(_baseUri, path + query);
            // At most two passes: the loop repeats only through the continue in the 401 branch,
            // which is taken on the first attempt alone.
            for (var attempt = 1; ; attempt++)
            {
                // A new request and new content are built on each pass because an
                // HttpRequestMessage cannot be sent twice.
                using var request = new HttpRequestMessage(method, uri);
                if (json != null)
                    request.Content = new StringContent(json, Encoding.UTF8, "application/json");
                // The token is fetched on every pass, so the second pass gets whatever token the
                // handler gives after InvalidateAsync.
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", await _authenticationHandler.GetAccessTokenAsync(cancellation_token).ConfigureAwait(false));
                // The header is left off when there is no subscription or its key is empty.
                if (!string.IsNullOrEmpty(_subscription?.Key))
                    request.Headers.Add("Bb-Api-Subscription-Key", _subscription.Key);
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                _logger.LogDebug("{method} {url}", method, uri);

                // Both using declarations end with each pass, so the first 401 response and its
                // request are disposed before the retry.
                using var response = await _httpClient.SendAsync(request, cancellation_token).ConfigureAwait(false);
                // A second 401, or a 401 when the handler cannot invalidate its token, falls
                // through to ReadAsync and throws ApiException.
                if (response.StatusCode == HttpStatusCode.Unauthorized && attempt == 1 && _authenticationHandler.CanBeInvalidated)
                {
                    await _authenticationHandler.InvalidateAsync(cancellation_token).ConfigureAwait(false);
                    continue;
                }
                var body = await ReadAsync(response).ConfigureAwait(false);
                // An empty body, as PATCH and DELETE with T = object may get, yields default(T),
                // which is null for reference types.
                return string.IsNullOrEmpty(body) ? default : JsonConvert.DeserializeObject<T>(body);
            }
        }

        private static async Task<string> ReadAsync(HttpResponseMessage response)
        {
            // The body is read before the status check so that an error's text goes into the
            // message, e.g. "404 Not Found: " followed by the API's answer.
            var body = response.Content == null ? "" : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            if (!response.IsSuccessStatusCode)
                throw new ApiException($"{(int)response.StatusCode} {response.ReasonPhrase}: {body}");
            return body;
        }

        public void Dispose()
        {
            _httpClient.Dispose();
        }
    }
}
