using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PriraTor.Connectors.AlraVia.eDocs.Rest.UI.Models;

namespace PriraTor.Connectors.AlraVia.eDocs.Rest.UI.Client
{
    /// <summary>
    /// Client of the eDOCS DM REST API (JSON) at the server's address: ConnectAsync signs in to a library and every
    /// later request carries the session it answers with. Every call names the library; a refused request throws
    /// ApiException with the server's message.
    /// </summary>
    public class EdocsClient : IDisposable
    {
        private const string SESSION_HEADER = "X-DM-Session";

        private static readonly JsonSerializerSettings JSON_SETTINGS = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };

        private readonly HttpClient _client;

        public EdocsClient(string server_url)
        {
            _client = new HttpClient { BaseAddress = new Uri(server_url.TrimEnd('/') + "/") };
        }

        /// <summary>Null until signed in.</summary>
        public ConnectionInfo ConnectionInfo { get; private set; }

        public async Task ConnectAsync(string library, string userId, string password)
        {
            var session = await SendAsync<JObject>(HttpMethod.Post, "connect", null, Json(new { library, userId, password })).ConfigureAwait(false);
            _client.DefaultRequestHeaders.Add(SESSION_HEADER, (string)session["session"]);
            ConnectionInfo = new ConnectionInfo { Library = library, UserId = userId };
        }

        /// <summary>The columns of a profile form by name.</summary>
        public Task<IDictionary<string, FormColumn>> FormsColumnsByIdGetAsync(string id, string library)
        {
            return SendAsync<IDictionary<string, FormColumn>>(HttpMethod.Get, $"forms/{Escape(id)}/columns", Query(library), null);
        }

        /// <summary>Files a new document with its profile; the list holds the document (VERSION_ID its first version).</summary>
        public Task<ListResponse<Item>> DocumentsPostAsync(string library, Stream file, string fileName, DocumentProfile profile)
        {
            return SendAsync<ListResponse<Item>>(HttpMethod.Post, "documents", Query(library), Multipart(file, fileName, profile));
        }

        /// <summary>Adds a new version based on the version given; the list holds the document (VERSION_ID the new version).</summary>
        public Task<ListResponse<Item>> DocumentsVersionsByIdAndVersionPostAsync(string id, string version, string library, Stream file, string fileName, VersionProfile profile)
        {
            return SendAsync<ListResponse<Item>>(HttpMethod.Post, $"documents/{Escape(id)}/versions/{Escape(version)}", Query(library), Multipart(file, fileName, profile));
        }

        /// <summary>Replaces the contents of the version with this label.</summary>
        public Task<ListResponse<Item>> DocumentsVersionsByIdAndVersionPutAsync(string id, string version, string library, Stream file, string fileName)
        {
            return SendAsync<ListResponse<Item>>(HttpMethod.Put, $"documents/{Escape(id)}/versions/{Escape(version)}", Query(library), Multipart(file, fileName, null));
        }

        /// <summary>The document's versions, from start, at most max, in sortingOrder.</summary>
        public Task<ListResponse<Item>> DocumentsVersionsByIdGetAsync(string id, string library, int? start, int? max, string filter, string sortingOrder, string fields)
        {
            return SendAsync<ListResponse<Item>>(HttpMethod.Get, $"documents/{Escape(id)}/versions",
                Query(library, ("start", start?.ToString()), ("max", max?.ToString()), ("filter", filter), ("sortingOrder", sortingOrder), ("fields", fields)), null);
        }

        public Task<Item> DocumentsProfileByIdGetAsync(string id, string library)
        {
            return SendAsync<Item>(HttpMethod.Get, $"documents/{Escape(id)}/profile", Query(library), null);
        }

        public Task DocumentsProfileByIdPutAsync(string id, string library, DocumentOperation operation)
        {
            return SendAsync<JToken>(HttpMethod.Put, $"documents/{Escape(id)}/profile", Query(library), Json(operation));
        }

        /// <summary>Associates the document with others, given as "LIBRARY:DOCNUM" joined by "|".</summary>
        public Task DocumentsAssociationsByIdPostAsync(string id, string library, string associations)
        {
            return SendAsync<JToken>(HttpMethod.Post, $"documents/{Escape(id)}/associations", Query(library), Json(associations));
        }

        /// <summary>The folder's contents, from start, at most max.</summary>
        public Task<ListResponse<Item>> FoldersByIdGetAsync(string id, string library, int? start, int? max)
        {
            return SendAsync<ListResponse<Item>>(HttpMethod.Get, $"folders/{Escape(id)}", Query(library, ("start", start?.ToString()), ("max", max?.ToString())), null);
        }

        /// <summary>The documents and folders matching the search, from start, at most max, in sortingOrder.</summary>
        public Task<ListResponse<Item>> SearchesEvaluationPostAsync(string library, SearchFormData search, int? start = null, int? max = null, string sortingOrder = null)
        {
            return SendAsync<ListResponse<Item>>(HttpMethod.Post, "searches/evaluation",
                Query(library, ("start", start?.ToString()), ("max", max?.ToString()), ("sortingOrder", sortingOrder)), Json(search));
        }

        public void Dispose()
        {
            _client.Dispose();
        }

        private static string Escape(string value) => Uri.EscapeDataString(value ?? "");

        private static string Query(string library, params (string Name, string Value)[] parameters)
        {
            return "?" + string.Join("&", parameters.Prepend((Name: "library", Value: library)).Where(parameter => parameter.Value != null)
                .Select(parameter => parameter.Name + "=" + Uri.EscapeDataString(parameter.Value)));
        }

        private static HttpContent Json(object value) => new StringContent(JsonConvert.SerializeObject(value, JSON_SETTINGS), Encoding.UTF8, "application/json");

        /// <summary>The file, after the profile as JSON when there is one.</summary>
        private static HttpContent Multipart(Stream file, string file_name, object profile)
        {
            var content = new MultipartFormDataContent();
            if (profile != null)
                content.Add(Json(profile), "profile");
            content.Add(new StreamContent(file), "file", file_name);
            return content;
        }

        /// <summary>The answer read as T; a failed request throws ApiException with the server's message.</summary>
        private async Task<T> SendAsync<T>(HttpMethod method, string path, string query, HttpContent content)
        {
            using (var request = new HttpRequestMessage(method, path + query) { Content = content })
            using (var response = await _client.SendAsync(request).ConfigureAwait(false))
            {
                var text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                {
                    var message = text.StartsWith("{") ? (string)JObject.Parse(text)["message"] : null;
                    throw new ApiException((int)response.StatusCode, message ?? $"The server answered {(int)response.StatusCode} {response.ReasonPhrase}");
                }
                return JsonConvert.DeserializeObject<T>(text);
            }
        }
    }
}
