using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PriraTor.MFiles.WebApi
{
    /// <summary>
    /// A client of the M-Files Web Service at a server address: paths are relative to its /REST/ root. Bodies go as
    /// JSON, a Stream as raw content; a Stream answer is the response content. A refused request throws
    /// HttpRequestException with the server's message.
    /// </summary>
    public sealed class MfwsClient : IDisposable
    {
        private static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };

        private readonly HttpClient _http;

        public MfwsClient(string server_url)
        {
            _http = new HttpClient { BaseAddress = new Uri(server_url.TrimEnd('/') + "/REST/") };
        }

        /// <summary>Signs the user in to the vault; later requests carry the session's token.</summary>
        public ClientSession Login(string username, string password, string vault_guid)
        {
            var token = Post<JObject>("server/authenticationtokens", new { Username = username, Password = password, VaultGuid = vault_guid })["Value"].ToString();
            _http.DefaultRequestHeaders.Remove("X-Authentication");
            _http.DefaultRequestHeaders.Add("X-Authentication", token);
            return new ClientSession(vault_guid, username, token);
        }

        public T Get<T>(string path) => Send<T>(HttpMethod.Get, path, null);

        public T Post<T>(string path, object body) => Send<T>(HttpMethod.Post, path, body);

        public T Put<T>(string path, object body) => Send<T>(HttpMethod.Put, path, body);

        public void Delete(string path) => Send<JToken>(HttpMethod.Delete, path, null);

        private T Send<T>(HttpMethod method, string path, object body)
        {
            var request = new HttpRequestMessage(method, path);
            if (body is Stream stream)
            {
                // Copied, so the caller's stream stays open (.NET Framework disposes a request's content once sent).
                var content = new MemoryStream();
                stream.CopyTo(content);
                request.Content = new ByteArrayContent(content.ToArray());
                request.Content.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
            }
            else if (body != null)
            {
                request.Content = new StringContent(JsonConvert.SerializeObject(body, JsonSettings), Encoding.UTF8, "application/json");
            }
            var response = _http.SendAsync(request).GetAwaiter().GetResult();
            if (!response.IsSuccessStatusCode)
            {
                var error = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                string message = error.StartsWith("{") ? (string)JObject.Parse(error)["Message"] : error;
                throw new HttpRequestException($"{(int)response.StatusCode} {response.ReasonPhrase}: {message}");
            }
            if (typeof(T) == typeof(Stream))
                return (T)(object)response.Content.ReadAsStreamAsync().GetAwaiter().GetResult();
            var json = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
            return string.IsNullOrEmpty(json) ? default : JsonConvert.DeserializeObject<T>(json, JsonSettings);
        }

        public void Dispose()
        {
            _http.Dispose();
        }
    }
}
