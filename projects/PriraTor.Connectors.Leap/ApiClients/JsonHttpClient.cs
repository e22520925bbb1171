/*
 * GetAsync, PostAsync and PutAsync all pass through SendAsync, which reads the reply body as JSON,
 * while DeleteAsync skips the body. Every call goes through SendRawAsync, which resolves the path
 * against the base URI, asks for JSON, logs the call and sends it. A successful response is handed
 * back for the caller to dispose. A failed one is read, logged and turned into ApiException, with
 * any server error parsed by ReadError.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using PriraTor.Connectors.Leap.ApiClients.Models;

namespace PriraTor.Connectors.Leap.ApiClients
{
    /// <summary>
    /// Sends JSON requests to paths under the base URI through the HttpClient it is handed (and
    /// then owns), and reads JSON replies; a non-success reply throws ApiException.
    /// </summary>
    public class JsonHttpClient : IDisposable
    {
        private readonly Uri _baseUri;
        private readonly ILogger _logger;
        private readonly HttpClient _httpClient;
        private bool _isDisposed;

        public JsonHttpClient(Uri base_uri, ILogger logger, HttpClient http_client)
        {
            _baseUri = base_uri ?? throw new ArgumentNullException(nameof(base_uri));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _httpClient = http_client ?? throw new ArgumentNullException(nameof(http_client));
        }

        public Task<TResponse> GetAsync<TResponse>(string path)
        {
            return SendAsync<TResponse>(HttpMethod.Get, path, null);
        }

        public Task<TResponse> PostAsync<TRequest, TResponse>(string path, TRequest request)
        {
            return SendAsync<TResponse>(HttpMethod.Post, path, ToContent(request));
        }

        public Task<TResponse> PutAsync<TRequest, TResponse>(string path, TRequest request)
        {
            return SendAsync<TResponse>(HttpMethod.Put, path, ToContent(request));
        }

        /// <summary>
        /// True once the server accepted the delete; the reply body is not read.
        /// </summary>
        public async Task<bool> DeleteAsync(string path)
        {
            // A non-success status throws ApiException inside SendRawAsync, so this method either
            // returns true or throws.
            using (var response = await SendRawAsync(HttpMethod.Delete, path, null).ConfigureAwait(false))
            {
                return true;
            }
        }

        private static HttpContent ToContent<TRequest>(TRequest request)
        {
            // Serialized with Newtonsoft's default settings, so a null request is sent as the JSON
            // text null.
            return new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
        }

        private async Task<TResponse> SendAsync<TResponse>(HttpMethod method, string path, HttpContent content)
        {
            using (var response = await SendRawAsync(method, path, content).ConfigureAwait(false))
            {
                var body = response.Content == null
                    ? null
                    : await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                // A reply with no body (204 and the like) gives the default value.
                return string.IsNullOrEmpty(body) ? default(TResponse) : JsonConvert.DeserializeObject<TResponse>(body);
            }
        }

        private async Task<HttpResponseMessage> SendRawAsync(HttpMethod method, string path, HttpContent content)
        {
            // Disposing the request also disposes its content, so the content built by ToContent
            // lasts only for this send.
            using (var request = new HttpRequestMessage(method, new Uri(_baseUri, path)) { Content = content })
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                _logger.LogInformation($"HTTP {request.Method} to: {request.RequestUri.GetLeftPart(UriPartial.Path)}");

                var response = await _httpClient.SendAsync(request).ConfigureAwait(false);
                if (response.IsSuccessStatusCode)
                {
                    // From here the caller owns the successful response and disposes it.
                    return response;
                }

                using (response)
                {
                    var body = response.Content == null
                        ? null
                        : await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                    _logger.LogWarning($"{nameof(JsonHttpClient)}: Request was unsuccessful. StatusCode={response.StatusCode} Content='{body}'");

                    // The using block disposes the failed response as the exception leaves it.
                    throw new ApiException(response.StatusCode, ReadError(body));
                }
            }
        }

        /// <summary>
        /// The server's error reply, or null when the body holds none.
        /// </summary>
        private static IErrorResponse ReadError(string body)
        {
            try
            {
                // A blank body, a reply without a Message, and invalid JSON all give null.
                var error = string.IsNullOrWhiteSpace(body) ? null : JsonConvert.DeserializeObject<BaseErrorResponse>(body);
                return string.IsNullOrEmpty(error?.Message) ? null : error;
            }
            catch (JsonException)
            {
                return null;
            }
        }

        public void Dispose()
        {
            // The flag makes sure repeated Dispose calls dispose the HttpClient only once.
            if (!_isDisposed)
            {
                _httpClient.Dispose();
                _isDisposed = true;
            }
        }
    }
}
