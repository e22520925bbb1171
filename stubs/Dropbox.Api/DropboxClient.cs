// Stands in for Dropbox.Api.DropboxClient of the Dropbox .NET SDK: a user's client, signed in by an OAuth 2 access
// token, sending the API v2 calls to https://api.dropboxapi.com (RPC) and https://content.dropboxapi.com (upload,
// download). The environment variable DROPBOX_SERVER_URL, when set, takes the place of both hosts.
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Dropbox.Api.Auth;
using Dropbox.Api.Files;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Dropbox.Api
{
    public sealed class DropboxClient : IDisposable
    {
        readonly HttpClient _http = new HttpClient();
        readonly string _apiUri;
        readonly string _contentUri;

        public DropboxClient(string oauth2AccessToken)
        {
            var server = Environment.GetEnvironmentVariable("DROPBOX_SERVER_URL")?.TrimEnd('/');
            _apiUri = (server ?? "https://api.dropboxapi.com") + "/2/";
            _contentUri = (server ?? "https://content.dropboxapi.com") + "/2/";
            _http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", oauth2AccessToken);
            Files = new FilesUserRoutes(this);
        }

        public FilesUserRoutes Files { get; }

        /// <summary>An RPC route: the argument and the result are JSON bodies.</summary>
        internal async Task<JObject> RpcAsync(string route, object arg)
        {
            var content = new StringContent(JsonConvert.SerializeObject(arg), Encoding.UTF8, "application/json");
            using (var response = await SendAsync(new HttpRequestMessage(HttpMethod.Post, _apiUri + route) { Content = content }).ConfigureAwait(false))
            {
                return JObject.Parse(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
            }
        }

        /// <summary>A content route: the argument goes in the Dropbox-API-Arg header, the file in the body (upload) or the response (download).</summary>
        internal Task<HttpResponseMessage> ContentAsync(string route, object arg, HttpContent body)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, _contentUri + route) { Content = body };
            // The header carries JSON with every non-ASCII character escaped.
            request.Headers.Add("Dropbox-API-Arg", JsonConvert.SerializeObject(arg, new JsonSerializerSettings { StringEscapeHandling = StringEscapeHandling.EscapeNonAscii }));
            return SendAsync(request);
        }

        async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request)
        {
            var response = await _http.SendAsync(request, HttpCompletionOption.ResponseHeadersRead).ConfigureAwait(false);
            if (response.IsSuccessStatusCode)
            {
                return response;
            }
            var text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            response.Dispose();
            JObject error = null;
            try
            {
                error = JObject.Parse(text);
            }
            catch (JsonException)
            {
                // Bad input and server errors answer in plain text.
            }
            var message = (string)error?["error_summary"] ?? text;
            if ((int)response.StatusCode == 401)
            {
                throw new AuthException(new AuthError((string)error?["error"]?[".tag"]), message);
            }
            throw new DropboxException(message);
        }

        public void Dispose()
        {
            _http.Dispose();
        }
    }
}
