using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PriraTor.Server.Api.Client;

/// <summary>
/// The HTTP plumbing the route server's clients share: one HttpClient on the caller's handler chain, JSON bodies, and
/// a failed answer thrown as an HttpRequestException carrying the server's ApiError message.
/// </summary>
public abstract class ApiClientBase : IDisposable
{
    private readonly HttpClient _httpClient;
    private readonly ILogger _logger;

    protected ApiClientBase(Uri base_address, HttpMessageHandler handler, ILogger logger)
    {
        // A base address without a trailing slash would lose its last segment when the API paths are joined to it.
        var address = base_address.AbsoluteUri.EndsWith("/") ? base_address : new Uri(base_address.AbsoluteUri + "/");
        _httpClient = new HttpClient(handler) { BaseAddress = address };
        _logger = logger;
    }

    public TimeSpan Timeout
    {
        get => _httpClient.Timeout;
        set => _httpClient.Timeout = value;
    }

    protected async Task<HttpResponseMessage> SendAsync(HttpMethod method, string path, HttpContent content, CancellationToken cancellation_token)
    {
        var request = new HttpRequestMessage(method, path) { Content = content };
        request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        var response = await _httpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancellation_token).ConfigureAwait(false);
        if (response.IsSuccessStatusCode)
        {
            return response;
        }

        using (response)
        {
            var body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            string message = null;
            try
            {
                message = (string)JObject.Parse(body)["message"];
            }
            catch (JsonException)
            {
            }
            message = $"{method} {path} failed: {(int)response.StatusCode} {response.ReasonPhrase}" + (string.IsNullOrEmpty(message) ? "" : ". " + message);
            _logger?.LogWarning(message);
            throw new HttpRequestException(message);
        }
    }

    /// <summary>The answer's JSON body as T; default when the server answers 204 No Content.</summary>
    protected async Task<T> SendAsync<T>(HttpMethod method, string path, HttpContent content, CancellationToken cancellation_token)
    {
        using var response = await SendAsync(method, path, content, cancellation_token).ConfigureAwait(false);
        if (response.StatusCode == HttpStatusCode.NoContent)
        {
            return default;
        }
        return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
    }

    /// <summary>A multipart form with each file as a part of that name.</summary>
    protected static MultipartFormDataContent FileParts(string part_name, IEnumerable<UploadFile> files)
    {
        var form = new MultipartFormDataContent();
        foreach (var file in files)
        {
            var part = new StreamContent(file.Stream);
            part.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
            form.Add(part, part_name, file.FileName);
        }
        return form;
    }

    public void Dispose()
    {
        _httpClient.Dispose();
    }
}
