using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Security;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;

namespace PriraTor.Connectors.Bellerio.PEPPOL.ApiClients
{
    /// <summary>
    /// A generic JSON-capable HTTP client used for calling Web API services.
    /// </summary>
    public class JsonHttpClient : IDisposable
    {
        #region Public members

        /// <summary>
        /// The base URI used for building requests to the service.
        /// </summary>
        public Uri BaseAddress { get; }

        /// <summary>
        /// A logger instance.
        /// </summary>
        public ILogger Logger { get; }

        /// <summary>
        /// The authentication handler used to send HTTP requests.
        /// </summary>
        public AuthenticationHandler AuthenticationHandler { get; }

        /// <summary>
        /// Settings used by the internal JSON serialiser factories.
        /// </summary>
        public JsonSerializerSettings SerialiserSettings { get; }

        /// <summary>
        /// True if the object has been disposed.
        /// </summary>
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Constructs a new JSON-capable HTTP client.
        /// </summary>
        /// <param name="base_uri">Base URI used for building requests.</param>
        /// <param name="logger">Logger instance.</param>
        /// <param name="authentication_handler">Authentication handler used for sending requests (optional).</param>
        public JsonHttpClient(Uri base_uri, ILogger logger, AuthenticationHandler authentication_handler = null)
        {
            this.BaseAddress = base_uri ?? throw new ArgumentNullException(nameof(base_uri));
            this.Logger = logger ?? throw new ArgumentNullException(nameof(logger));
            // When this is null, every request is sent without authentication.
            this.AuthenticationHandler = authentication_handler;

            this.SerialiserSettings = new JsonSerializerSettings();
            // ISO 8601 dates normalised to UTC, so a local 10:00 at UTC+2 is written as 08:00Z.
            this.SerialiserSettings.DateFormatHandling = DateFormatHandling.IsoDateFormat;
            this.SerialiserSettings.DateTimeZoneHandling = DateTimeZoneHandling.Utc;
            // Enums are written as their names with the default naming strategy. Passing true for
            // allowIntegerValues still lets numeric enum values be read.
            this.SerialiserSettings.Converters.Add(new StringEnumConverter(new DefaultNamingStrategy(), true));

            var http_handler = new WebRequestHandler();
            // SslProtocols.None leaves the choice of TLS version to the operating system rather
            // than fixing one here.
            http_handler.SslProtocols = System.Security.Authentication.SslProtocols.None;
            // Every server certificate passes through ValidateSslCertificate, which replaces the
            // default check for connections made by this handler.
            http_handler.ServerCertificateValidationCallback = (sender, certificate, chain, ssl_policy_errors) => ValidateSslCertificate(sender, certificate, chain, ssl_policy_errors);

            // The client owns the handler and disposes it along with itself.
            _httpClient = new HttpClient(http_handler);
            _httpClient.BaseAddress = this.BaseAddress;
        }

        /// <summary>
        /// Throws an ApiException if the response indicates an error.
        /// </summary>
        /// <param name="response">HTTP response.</param>
        /// <param name="cancellation_token">Cancellation token (optional).</param>
        public Task ThrowErrorIfNotSuccessful(HttpResponseMessage response, CancellationToken cancellation_token = default(CancellationToken))
        {
            // A null response is not treated as an error here. Only a status outside 200-299
            // throws.
            if (response?.IsSuccessStatusCode == false)
            {
                Logger.LogWarning($"{nameof(JsonHttpClient)}: Request was unsuccessful. StatusCode={response.StatusCode}");
                // The method is not async, so this throws at call time instead of returning a
                // faulted task. An await at the call site sees the same exception either way.
                throw new ApiException(response.StatusCode, response.ReasonPhrase);
            }
            return Task.CompletedTask;
        }

        #endregion

        #region internal members

        /// <summary>
        /// One HttpClient is reused for every request made through this instance and is released
        /// only by Dispose.
        /// </summary>
        protected readonly HttpClient _httpClient;

        /// <summary>
        /// Serialises an object using the serialiser's chosen format.
        /// </summary>
        /// <param name="obj">Object to serialise.</param>
        /// <returns>Serialised string.</returns>
        public string SerialiseObject<T>(T obj)
        {
            return JsonConvert.SerializeObject(obj, this.SerialiserSettings);
        }

        /// <summary>
        /// Deserialises an object from a stream.
        /// </summary>
        /// <typeparam name="T">Type of the deserialised object.</typeparam>
        /// <param name="stream">Stream to deserialise from.</param>
        /// <returns>Deserialised object.</returns>
        public T DeserialiseObject<T>(Stream stream)
        {
            // Disposing the reader also closes the underlying stream, so the stream cannot be read
            // again after this call.
            using (StreamReader stream_reader = new StreamReader(stream))
            {
                return DeserialiseObject<T>(stream_reader);
            }
        }

        /// <summary>
        /// Deserialises an object from a stream.
        /// </summary>
        /// <typeparam name="T">Type of the deserialised object.</typeparam>
        /// <param name="stream_reader">StreamReader to deserialise from.</param>
        /// <returns>Deserialised object.</returns>
        public T DeserialiseObject<T>(StreamReader stream_reader)
        {
            using (JsonTextReader reader = new JsonTextReader(stream_reader))
            {
                // A new serializer is built on each call from the shared settings, so any change
                // to SerialiserSettings affects all later calls.
                return JsonSerializer.Create(this.SerialiserSettings)
                    .Deserialize<T>(reader);
            }
        }

        /// <summary>
        /// Performs an HTTP GET operation on a given path and returns the response.
        /// </summary>
        /// <typeparam name="TResponse">Type of the response deserialised from the response stream.</typeparam>
        /// <param name="path">URL path to GET from (e.g. api/v1/system/ping).</param>
        /// <param name="cancellation_token">Cancellation token (optional).</param>
        /// <returns>Response object.</returns>
        public async Task<TResponse> GetAsync<TResponse>(string path, CancellationToken cancellation_token = default(CancellationToken))
        {
            // The path is resolved against BaseAddress. A relative path without a leading slash is
            // appended after the last slash of the base path.
            HttpRequestMessage request = new HttpRequestMessage()
            {
                RequestUri = new Uri(BaseAddress, path),
                Method = HttpMethod.Get
            };
            // Replaces any default Accept values so that only JSON is requested.
            request.Headers.Accept.Clear();
            request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

            var response = await SendAsync(request, cancellation_token)
                .ConfigureAwait(continueOnCapturedContext: false);
            // Guards against a null response from the sending path. The caller gets
            // default(TResponse) instead of an exception.
            if (response == null)
                return default(TResponse);

            await ThrowErrorIfNotSuccessful(response, cancellation_token)
                .ConfigureAwait(continueOnCapturedContext: false);

            // The content stream is closed by DeserialiseObject once it has been read.
            var response_stream = await HttpContentExtensions.ReadAsStreamAsync(response.Content, cancellation_token)
                .ConfigureAwait(continueOnCapturedContext: false);

            return DeserialiseObject<TResponse>(response_stream);
        }

        /// <summary>
        /// Performs an HTTP POST operation on a given path and returns the raw response.
        /// </summary>
        /// <param name="path">URL path to POST to.</param>
        /// <param name="request_content">Request object.</param>
        /// <param name="cancellation_token">Cancellation token (optional).</param>
        /// <returns>Response object.</returns>
        public async Task<HttpResponseMessage> PostRawAsync(string path, HttpContent request_content, CancellationToken cancellation_token = default(CancellationToken))
        {
            HttpRequestMessage request = new HttpRequestMessage()
            {
                RequestUri = new Uri(BaseAddress, path),
                Method = HttpMethod.Post,
                Content = request_content
            };
            request.Headers.Accept.Clear();
            request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

            // The status is not checked here. The caller must inspect it and owns the returned
            // response, including its disposal.
            return await SendAsync(request, cancellation_token)
                .ConfigureAwait(continueOnCapturedContext: false);
        }

        /// <summary>
        /// Performs an HTTP POST operation on a given path and returns the response.
        /// </summary>
        /// <typeparam name="TResponse">Type of the response deserialised from the response stream.</typeparam>
        /// <param name="path">URL path to POST to.</param>
        /// <param name="request_content">Request object.</param>
        /// <param name="cancellation_token">Cancellation token (optional).</param>
        /// <returns>Response object.</returns>
        public async Task<TResponse> PostAsync<TResponse>(string path, HttpContent request_content, CancellationToken cancellation_token = default(CancellationToken))
        {
            HttpRequestMessage request = new HttpRequestMessage()
            {
                RequestUri = new Uri(BaseAddress, path),
                Method = HttpMethod.Post,
                Content = request_content
            };
            request.Headers.Accept.Clear();
            request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

            var response = await SendAsync(request, cancellation_token)
                .ConfigureAwait(continueOnCapturedContext: false);
            // A null response yields default(TResponse), so null can mean either no response or an
            // empty result.
            if (response == null)
                return default(TResponse);

            // A non-success status throws before the body is read, so error bodies are never
            // deserialised as TResponse.
            await ThrowErrorIfNotSuccessful(response, cancellation_token)
                .ConfigureAwait(continueOnCapturedContext: false);

            // response may have no content
            if (response.StatusCode == HttpStatusCode.NoContent)
                return default(TResponse);

            var response_stream = await HttpContentExtensions.ReadAsStreamAsync(response.Content, cancellation_token)
                .ConfigureAwait(continueOnCapturedContext: false);

            return DeserialiseObject<TResponse>(response_stream);
        }

        /// <summary>
        /// Performs an HTTP POST operation on a given path and returns the response.
        /// </summary>
        /// <typeparam name="TRequest">Type of the request serialised and passed in the request stream.</typeparam>
        /// <typeparam name="TResponse">Type of the response deserialised from the response stream.</typeparam>
        /// <param name="path">URL path to POST to.</param>
        /// <param name="request">Request object.</param>
        /// <param name="cancellation_token">Cancellation token (optional).</param>
        /// <returns>Response object.</returns>
        public Task<TResponse> PostAsync<TRequest, TResponse>(string path, TRequest request, CancellationToken cancellation_token = default(CancellationToken))
        {
            // Serialised with SerialiserSettings, which gives ISO UTC dates and enum names.
            StringContent request_content = new StringContent(SerialiseObject<TRequest>(request), Encoding.UTF8, "application/json");

            return PostAsync<TResponse>(path, request_content, cancellation_token);
        }

        /// <summary>
        /// Performs an HTTP PUT operation on a given path and returns the response.
        /// </summary>
        /// <typeparam name="TResponse">Type of the response deserialised from the response stream.</typeparam>
        /// <param name="path">URL path to PUT to.</param>
        /// <param name="request_content">Request object.</param>
        /// <param name="cancellation_token">Cancellation token (optional).</param>
        /// <returns>Response object.</returns>
        public async Task<TResponse> PutAsync<TResponse>(string path, HttpContent request_content, CancellationToken cancellation_token = default(CancellationToken))
        {
            HttpRequestMessage request = new HttpRequestMessage()
            {
                RequestUri = new Uri(BaseAddress, path),
                Method = HttpMethod.Put,
                Content = request_content
            };
            request.Headers.Accept.Clear();
            request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

            var response = await SendAsync(request, cancellation_token)
                .ConfigureAwait(continueOnCapturedContext: false);
            if (response == null)
                return default(TResponse);

            await ThrowErrorIfNotSuccessful(response, cancellation_token)
                .ConfigureAwait(continueOnCapturedContext: false);

            var response_stream = await HttpContentExtensions.ReadAsStreamAsync(response.Content, cancellation_token)
                .ConfigureAwait(continueOnCapturedContext: false);

            return DeserialiseObject<TResponse>(response_stream);
        }
        
        /// <summary>
        /// Performs an HTTP PUT operation on a given path and returns the response.
        /// </summary>
        /// <typeparam name="TRequest">Type of the request serialised and passed in the request stream.</typeparam>
        /// <typeparam name="TResponse">Type of the response deserialised from the response stream.</typeparam>
        /// <param name="path">URL path to PUT to.</param>
        /// <param name="request">Request object.</param>
        /// <param name="cancellation_token">Cancellation token (optional).</param>
        /// <returns>Response object.</returns>
        public Task<TResponse> PutAsync<TRequest, TResponse>(string path, TRequest request, CancellationToken cancellation_token = default(CancellationToken))
        {
            // Serialised with SerialiserSettings, which gives ISO UTC dates and enum names.
            var request_content = new StringContent(SerialiseObject<TRequest>(request), Encoding.UTF8, "application/json");

            return PutAsync<TResponse>(path, request_content, cancellation_token);
        }

        /// <summary>
        /// Performs an HTTP DELETE operation on a given path and returns true if a valid response was received.
        /// </summary>
        /// <param name="path">URL path to DELETE.</param>
        /// <param name="cancellation_token">Cancellation token (optional).</param>
        /// <returns>True on success.</returns>
        public async Task<bool> DeleteAsync(string path, CancellationToken cancellation_token = default(CancellationToken))
        {
            HttpRequestMessage request = new HttpRequestMessage()
            {
                RequestUri = new Uri(BaseAddress, path),
                Method = HttpMethod.Delete
            };
            request.Headers.Accept.Clear();
            request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

            var response = await SendAsync(request, cancellation_token)
                .ConfigureAwait(continueOnCapturedContext: false);
            // False means only that no response was returned. A failure status throws instead of
            // returning false.
            if (response == null)
                return false;

            await ThrowErrorIfNotSuccessful(response, cancellation_token)
                .ConfigureAwait(continueOnCapturedContext: false);

            // Any 2xx status counts as success, and the body is ignored.
            return true;
        }

        /// <summary>
        /// Performs an HTTP PATCH operation on a given path and returns the response.
        /// </summary>
        /// <typeparam name="TResponse">Type of the response deserialised from the response stream.</typeparam>
        /// <param name="path">URL path to PATCH.</param>
        /// <param name="request_content">Request object.</param>
        /// <param name="cancellation_token">Cancellation token (optional).</param>
        /// <returns>Response object.</returns>
        public async Task<TResponse> PatchAsync<TResponse>(string path, HttpContent request_content, CancellationToken cancellation_token = default(CancellationToken))
        {
            // PATCH is built by name because HttpMethod on this framework has no PATCH member.
            HttpRequestMessage request = new HttpRequestMessage()
            {
                RequestUri = new Uri(BaseAddress, path),
                Method = new HttpMethod("PATCH"),
                Content = request_content
            };
            request.Headers.Accept.Clear();
            request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

            var response = await SendAsync(request, cancellation_token)
                .ConfigureAwait(continueOnCapturedContext: false);
            if (response == null)
                return default(TResponse);

            await ThrowErrorIfNotSuccessful(response, cancellation_token)
                .ConfigureAwait(continueOnCapturedContext: false);

            var response_stream = await HttpContentExtensions.ReadAsStreamAsync(response.Content, cancellation_token)
                .ConfigureAwait(continueOnCapturedContext: false);

            return DeserialiseObject<TResponse>(response_stream);
        }
        
        /// <summary>
        /// Performs an HTTP PATCH operation on a given path and returns the response.
        /// </summary>
        /// <typeparam name="TRequest">Type of the request serialised and passed in the request stream.</typeparam>
        /// <typeparam name="TResponse">Type of the response deserialised from the response stream.</typeparam>
        /// <param name="path">URL path to PATCH.</param>
        /// <param name="request">Request object.</param>
        /// <param name="cancellation_token">Cancellation token (optional).</param>
        /// <returns>Response object.</returns>
        public Task<TResponse> PatchAsync<TRequest, TResponse>(string path, TRequest request, CancellationToken cancellation_token = default(CancellationToken))
        {
            // Uses SerialiserSettings, so dates and enums match the POST overload.
            var request_content = new StringContent(JsonConvert.SerializeObject(request, this.SerialiserSettings), Encoding.UTF8, "application/json");

            return PatchAsync<TResponse>(path, request_content, cancellation_token);
        }

        /// <summary>
        /// Gets a stream from a given path.
        /// </summary>
        /// <param name="path">URL path.</param>
        /// <param name="cancellation_token">Cancellation token (optional).</param>
        public async Task<Stream> GetStreamAsync(string path, CancellationToken cancellation_token = default(CancellationToken))
        {
            // No Accept header is set, so the server chooses the content type of the download.
            HttpRequestMessage request = new HttpRequestMessage()
            {
                RequestUri = new Uri(BaseAddress, path),
                Method = HttpMethod.Get
            };

            var response = await SendAsync(request, cancellation_token)
                .ConfigureAwait(continueOnCapturedContext: false);
            if (response == null)
                return null;

            await ThrowErrorIfNotSuccessful(response, cancellation_token)
                .ConfigureAwait(continueOnCapturedContext: false);

            // The stream belongs to the caller, who must dispose it. The response message itself
            // is not disposed here.
            return await HttpContentExtensions.ReadAsStreamAsync(response.Content, cancellation_token)
                .ConfigureAwait(continueOnCapturedContext: false);
        }

        /// <summary>
        /// Sends an HTTP request using an authentication handler (if set) and returns the response.
        /// </summary>
        /// <param name="request">HTTP request.</param>
        /// <param name="cancellation_token">Cancellation token.</param>
        /// <returns>HTTP response.</returns>
        public Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellation_token = default(CancellationToken))
        {
            // Logs the full URI, including any query string, for every request.
            Logger.LogInformation($"HTTP {request.Method} to: {request.RequestUri}");

            // use authentication handler (if set) for authenticating
            if (this.AuthenticationHandler != null && request.RequestUri.Host == this.BaseAddress.Host)
                return this.AuthenticationHandler.SendAsync(_httpClient, request, cancellation_token);
            
            // Without a matching authentication handler, the request goes out as built, with no
            // extra headers.
            return _httpClient.SendAsync(request, cancellation_token);
        }

        /// <summary>
        /// Validates the target service's SSL certificate.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="certificate">X509 certificate.</param>
        /// <param name="chain">X509 certificate chain.</param>
        /// <param name="ssl_policy_errors">SSL policy errors (if any).</param>
        /// <returns>True if the SSL certificate is valid; otherwise false.</returns>
        private bool ValidateSslCertificate(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors ssl_policy_errors)
        {
            // Only a certificate with no policy errors is accepted. A name mismatch, an untrusted
            // chain or a missing certificate refuses the connection, and the send then fails with
            // an exception.
            if (ssl_policy_errors == SslPolicyErrors.None)
                return true;

            // Logs the combined error flags before refusing, so a failed handshake can be traced
            // to its cause.
            Logger.LogWarning($"SSL certificate validation failed: Error={ssl_policy_errors} Certificate={certificate.ToString(fVerbose: false)}");

            return false;
        }

        protected virtual void Dispose(bool disposing)
        {
            // Repeated calls are ignored once disposed.
            if (!IsDisposed)
            {
                // Managed resources are released only when called from Dispose, not during
                // finalisation.
                if (disposing)
                {
                    _httpClient.Dispose();
                }

                IsDisposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(disposing: true);
        }

        #endregion
    }
}
