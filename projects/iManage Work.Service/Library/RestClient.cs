/*
 * Maps each library operation to a relative path and an HTTP verb, and sends every call through
 * one SendAsync loop. Reads go through GetAsync, with an optional query string built from a
 * QueryParamsBase. Writes go through PostAsync, SendOnlyAsync or the multipart UploadAsync.
 * Request bodies are supplied as factories, so the single retry after a 401 can build fresh
 * content. Successful JSON replies are read into ApiResponse<T> with one shared serializer, and
 * any other status becomes an ApiException.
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
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.weldaVoWork.Library.Models;
using PriraTor.iManageWork.RestApi.Authentication;

namespace PriraTor.Connectors.iManageWork.Library;

/// <summary>
/// The REST API of one library ({service}/work/api/v2/customers/{customer}/libraries/{library}/) over HTTP with JSON;
/// each request carries the authentication handler's token, and a refused token is renewed once when it can be.
/// </summary>
public class RestClient : IRestClient
{
    /// <summary>
    /// One serializer for every instance and for both directions: null members are left out of
    /// bodies and query strings, and ShortcutConverter is what lets IList&lt;IShortcut&gt; replies
    /// (children, path, favourites) become concrete classes.
    /// </summary>
    private static readonly JsonSerializer Serializer = JsonSerializer.Create(new JsonSerializerSettings
    {
        NullValueHandling = NullValueHandling.Ignore,
        Converters = { new ShortcutConverter() }
    });

    private readonly IContextBase _context;
    private readonly HttpClient _http;
    /// <summary>
    /// Paths are resolved relative to this URL with new Uri(base, relative), so it must end in "/";
    /// otherwise its last segment would be replaced, not extended.
    /// </summary>
    private readonly Uri _libraryUrl;
    private readonly IAuthenticationHandler _authentication;
    /// <summary>
    /// Used only by QueryString, as the limit sent when a query leaves Limit at 0 or below.
    /// </summary>
    private readonly int _maxResults;

    public RestClient(IContextBase context, HttpClient http, Uri library_url, IAuthenticationHandler authentication, int max_results)
    {
        _context = context;
        _http = http;
        _libraryUrl = library_url;
        _authentication = authentication;
        _maxResults = max_results;
    }

    public Task<ApiResponse<Document>> GetDocumentAsync(string document_id) => GetAsync<Document>($"documents/{Escape(document_id)}");

    public Task<ApiResponse<IList<Document>>> SearchDocumentsAsync(DocumentsQueryParams query_params) => GetAsync<IList<Document>>("documents", query_params);

    public Task<ApiResponse<IList<Folder>>> GetDocumentFoldersAsync(string document_id) => GetAsync<IList<Folder>>($"documents/{Escape(document_id)}/folders");

    public Task<ApiResponse<DocumentSecurityTrustees>> GetDocumentSecurityAsync(string document_id) => GetAsync<DocumentSecurityTrustees>($"documents/{Escape(document_id)}/security");

    /// <summary>
    /// The returned stream reads from the response content, so the response is not disposed here
    /// and the caller must dispose the stream; no cancellation token is passed.
    /// </summary>
    public async Task<Stream> DownloadDocumentAsync(string document_id)
    {
        var response = await SendAsync(HttpMethod.Get, $"documents/{Escape(document_id)}/download", null, null, default).ConfigureAwait(false);
        return await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// The upload methods differ only in verb and path. Replace uses PUT on documents/{id}/file,
    /// and the others POST.
    /// </summary>
    public Task<ApiResponse<Document>> CreateDocumentAsync(string folder_id, UploadDocument upload_document, RestFile file, CancellationToken cancellation_token = default)
        => UploadAsync(HttpMethod.Post, $"folders/{Escape(folder_id)}/documents", upload_document, file, cancellation_token);

    public Task<ApiResponse<Document>> ReviseDocumentAsync(string document_id, UploadDocument upload_document, RestFile file, CancellationToken cancellation_token = default)
        => UploadAsync(HttpMethod.Post, $"documents/{Escape(document_id)}/versions", upload_document, file, cancellation_token);

    public Task<ApiResponse<Document>> ReplaceDocumentAsync(string document_id, UploadDocument upload_document, RestFile file, CancellationToken cancellation_token = default)
        => UploadAsync(HttpMethod.Put, $"documents/{Escape(document_id)}/file", upload_document, file, cancellation_token);

    /// <summary>
    /// JObject.FromObject serializes the runtime type, so passing the SupervisedImport subclass
    /// adds supervised_import_type and supervised_history to the profile JSON.
    /// </summary>
    public Task<ApiResponse<Document>> SupervisedImportAsync(string folder_id, SupervisedImport supervised_import, RestFile file, CancellationToken cancellation_token = default)
        => UploadAsync(HttpMethod.Post, $"folders/{Escape(folder_id)}/documents/supervised-import", supervised_import, file, cancellation_token);

    /// <summary>
    /// Sends only {"name": name} as the JSON body; the reply body is not read.
    /// </summary>
    public Task RenameDocumentAsync(string document_id, string name) => SendOnlyAsync(new HttpMethod("PATCH"), $"documents/{Escape(document_id)}", new JObject { ["name"] = name });

    public Task DeleteDocumentAsync(string document_id) => SendOnlyAsync(HttpMethod.Delete, $"documents/{Escape(document_id)}", null);

    public Task<ApiResponse<Folder>> GetFolderAsync(string folder_id) => GetAsync<Folder>($"folders/{Escape(folder_id)}");

    /// <summary>
    /// A null or empty container_id searches the top-level "folders" path; otherwise the search
    /// runs under folders/{id}/search.
    /// </summary>
    public Task<ApiResponse<IList<Folder>>> SearchFoldersAsync(FoldersQueryParams query_params, string container_id)
        => GetAsync<IList<Folder>>(string.IsNullOrEmpty(container_id) ? "folders" : $"folders/{Escape(container_id)}/search", query_params);

    public Task<ApiResponse<IList<IShortcut>>> GetFolderChildrenAsync(string folder_id, FolderChildrenQueryParams query_params)
        => GetAsync<IList<IShortcut>>($"folders/{Escape(folder_id)}/children", query_params);

    public Task<ApiResponse<IList<IShortcut>>> GetFolderPathAsync(string folder_id) => GetAsync<IList<IShortcut>>($"folders/{Escape(folder_id)}/path");

    /// <summary>
    /// Only WsType.Workspace selects workspaces/{id}/security; every other kind, a workspace
    /// shortcut included, is sent to folders/{id}/security.
    /// </summary>
    public Task<ApiResponse<DocumentSecurityTrustees>> GetSecurityAsync(IShortcut container)
        => GetAsync<DocumentSecurityTrustees>($"{(container.WsType == WsType.Workspace ? "workspaces" : "folders")}/{Escape(container.Id)}/security");

    /// <summary>
    /// The overload is chosen by static type: a Workspace parent POSTs to workspaces/{id}/folders,
    /// and a Folder parent to folders/{id}/subfolders.
    /// </summary>
    public Task<ApiResponse<Folder>> CreateFolderAsync(Workspace workspace, UploadFolder folder) => PostAsync<Folder>($"workspaces/{Escape(workspace.Id)}/folders", folder);

    public Task<ApiResponse<Folder>> CreateFolderAsync(Folder parent_folder, UploadFolder folder) => PostAsync<Folder>($"folders/{Escape(parent_folder.Id)}/subfolders", folder);

    public Task RenameFolderAsync(string folder_id, string name) => SendOnlyAsync(new HttpMethod("PATCH"), $"folders/{Escape(folder_id)}", new JObject { ["name"] = name });

    public Task DeleteFolderAsync(string folder_id) => SendOnlyAsync(HttpMethod.Delete, $"folders/{Escape(folder_id)}", null);

    /// <summary>
    /// Performs a full GET of the workspace. Only a 404 ApiException maps to false; any other
    /// failure propagates to the caller.
    /// </summary>
    public async Task<bool> IsWorkspaceAsync(string id)
    {
        try
        {
            await GetWorkspaceAsync(id).ConfigureAwait(false);
            return true;
        }
        catch (ApiException ex) when (ex.StatusCode == HttpStatusCode.NotFound)
        {
            return false;
        }
    }

    public Task<ApiResponse<Workspace>> GetWorkspaceAsync(string workspace_id) => GetAsync<Workspace>($"workspaces/{Escape(workspace_id)}");

    public Task<ApiResponse<IList<Workspace>>> SearchWorkspacesAsync(WorkspacesQueryParams query_params) => GetAsync<IList<Workspace>>("workspaces", query_params);

    public Task<ApiResponse<IList<IShortcut>>> GetWorkspaceSubfoldersAsync(string workspace_id) => GetAsync<IList<IShortcut>>($"workspaces/{Escape(workspace_id)}/children");

    public Task<ApiResponse<IList<Workspace>>> GetRecentMattersAsync() => GetAsync<IList<Workspace>>("workspaces/recent");

    public Task<ApiResponse<IList<Custom>>> GetRecentClientsAsync() => GetAsync<IList<Custom>>("customs/custom1/recent");

    public Task<ApiResponse<IList<IShortcut>>> GetFavouritesAsync() => GetAsync<IList<IShortcut>>("favorites/children");

    public Task<ApiResponse<PriraTor.iManageWork.RestApi.Models.Class>> GetClassAsync(string class_id) => GetAsync<PriraTor.iManageWork.RestApi.Models.Class>($"classes/{Escape(class_id)}");

    public Task<ApiResponse<IList<Class>>> SearchClassesAsync(ClassesQueryParams query_params, string parent_class)
        => GetAsync<IList<Class>>(string.IsNullOrEmpty(parent_class) ? "classes" : $"classes/{Escape(parent_class)}/subclasses", query_params);

    public Task<ApiResponse<IList<DocumentType>>> SearchDocumentTypesAsync(DocumentTypesQueryParams query_params) => GetAsync<IList<DocumentType>>("types", query_params);

    public Task<ApiResponse<User>> GetUserByIdAsync(string user_id) => GetAsync<User>($"users/{Escape(user_id)}");

    public Task<ApiResponse<IList<User>>> SearchUsersAsync(UsersQueryParams query_params) => GetAsync<IList<User>>("users", query_params);

    public Task<ApiResponse<Custom>> GetCustomAttributeAsync(int custom_number, string id) => GetAsync<Custom>($"customs/custom{custom_number}/{Escape(id)}");

    /// <summary>
    /// The custom number goes in unescaped: 2 with parent_alias "X1" gives
    /// customs/custom2/parents/X1, and a null or empty alias gives customs/custom2.
    /// </summary>
    public Task<ApiResponse<IList<Custom>>> SearchCustomAttributesAsync(int custom_number, CustomsQueryParams query_params, string parent_alias)
        => GetAsync<IList<Custom>>(string.IsNullOrEmpty(parent_alias) ? $"customs/custom{custom_number}" : $"customs/custom{custom_number}/parents/{Escape(parent_alias)}", query_params);

    public void LogException(Sdk.Core.LogLevel log_level, Exception ex, bool verbose)
    {
        _context.LogException(log_level, ex, verbose);
    }

    /// <summary>
    /// Each id becomes a single escaped path segment, so "a b/c" turns into "a%20b%2Fc"; a null id
    /// yields an empty segment, as in "documents/".
    /// </summary>
    private static string Escape(string value) => Uri.EscapeDataString(value ?? "");

    /// <summary>
    /// A null query_params adds no query string at all, so no limit is sent either; the response is
    /// disposed once its body is read.
    /// </summary>
    private async Task<ApiResponse<T>> GetAsync<T>(string path, QueryParamsBase query_params = null)
    {
        using (var response = await SendAsync(HttpMethod.Get, path, query_params, null, default).ConfigureAwait(false))
            return await ReadAsync<T>(response).ConfigureAwait(false);
    }

    private async Task<ApiResponse<T>> PostAsync<T>(string path, object body)
    {
        // The body goes through Serializer, so an UploadFolder whose Name is null is sent as {}.
        using (var response = await SendAsync(HttpMethod.Post, path, null, JObject.FromObject(body, Serializer), default).ConfigureAwait(false))
            return await ReadAsync<T>(response).ConfigureAwait(false);
    }

    /// <summary>
    /// The response is disposed at once: success is all that matters, and a failure has already
    /// thrown inside SendAsync.
    /// </summary>
    private async Task SendOnlyAsync(HttpMethod method, string path, JObject body)
    {
        using (await SendAsync(method, path, null, body, default).ConfigureAwait(false))
        {
        }
    }

    /// <summary>
    /// A multipart request: the upload settings as JSON ("profile") and the file's content ("file").
    /// </summary>
    private async Task<ApiResponse<Document>> UploadAsync(HttpMethod method, string path, UploadDocument upload_document, RestFile file, CancellationToken cancellation_token)
    {
        // A factory, not one content object, because SendAsync may send twice; each call rebuilds
        // the profile JSON and rewraps the file stream.
        HttpContent Content()
        {
            // The first attempt read the stream to its end, so it is rewound before every send;
            // this requires a seekable stream, which the FileStream from GetUploadFile is.
            file.Stream.Position = 0;
            var file_content = new StreamContent(file.Stream);
            // A file with no MIME type is sent as application/octet-stream, and its part name is
            // the bare file name taken from file.Path.
            file_content.Headers.ContentType = new MediaTypeHeaderValue(string.IsNullOrEmpty(file.MimeType) ? "application/octet-stream" : file.MimeType);
            return new MultipartFormDataContent
            {
                { new StringContent(JObject.FromObject(upload_document, Serializer).ToString(Formatting.None), Encoding.UTF8, "application/json"), "profile" },
                { file_content, "file", Path.GetFileName(file.Path) }
            };
        }

        using (var response = await SendAsync(method, path, Content, cancellation_token).ConfigureAwait(false))
            return await ReadAsync<Document>(response).ConfigureAwait(false);
    }

    private Task<HttpResponseMessage> SendAsync(HttpMethod method, string path, QueryParamsBase query_params, JObject body, CancellationToken cancellation_token)
    {
        // The callers have already escaped the path; the query, if any, is appended with its
        // leading "?".
        var url = path + QueryString(query_params);
        // A null body gives no content factory, so GET and DELETE send no content; otherwise the
        // JSON text is rendered anew for each attempt.
        return SendAsync(method, url, body == null ? null : () => new StringContent(body.ToString(Formatting.None), Encoding.UTF8, "application/json"), cancellation_token);
    }

    /// <summary>
    /// The loop ends only by returning a successful response or by throwing, and at most two
    /// requests are sent.
    /// </summary>
    private async Task<HttpResponseMessage> SendAsync(HttpMethod method, string path_and_query, Func<HttpContent> content, CancellationToken cancellation_token)
    {
        for (var attempt = 0; ; attempt++)
        {
            // A new request and new content are made on each pass, since an HttpRequestMessage
            // cannot be sent twice.
            var request = new HttpRequestMessage(method, new Uri(_libraryUrl, path_and_query)) { Content = content?.Invoke() };
            var token = await _authentication.GetAccessTokenAsync(cancellation_token).ConfigureAwait(false);
            // With a null token the request goes out without the X-Auth-Token header.
            if (token != null)
                request.Headers.Add("X-Auth-Token", token);
            var response = await _http.SendAsync(request, cancellation_token).ConfigureAwait(false);
            if (response.IsSuccessStatusCode)
                return response;
            // A 401 is retried only on the first attempt and only if the handler can be
            // invalidated: the token is invalidated and the loop asks for a token again. A second
            // 401 falls through to the exception.
            if (response.StatusCode == HttpStatusCode.Unauthorized && attempt == 0 && _authentication.CanBeInvalidated)
            {
                response.Dispose();
                await _authentication.InvalidateAsync(cancellation_token).ConfigureAwait(false);
                continue;
            }
            // The response is disposed only after ToApiExceptionAsync has read its body.
            using (response)
                throw await ToApiExceptionAsync(response).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// The set properties of the query as "?name=value&..."; the limit, when not set, is the client's maximum (none for 0).
    /// </summary>
    private string QueryString(QueryParamsBase query_params)
    {
        if (query_params == null)
            return "";
        // Unset strings and nullable ints are already left out by Serializer. Booleans are spelled
        // "true" or "false" because a string cast of a boolean token would give "True", so
        // IncludeFolders = false is sent as include_folders=false.
        FetchParameters fetch = JObject.FromObject(query_params, Serializer).Properties()
            .ToDictionary(p => p.Name, p => p.Value.Type == JTokenType.Boolean ? ((bool)p.Value ? "true" : "false") : (string)p.Value);
        // Limit is an int, so a limit field is always present. A value of 0 or less becomes
        // _maxResults when that is positive (Limit 0 with a maximum of 200 sends limit=200);
        // otherwise the limit parameter is dropped. A positive Limit is kept as given.
        if (fetch.Limit <= 0)
        {
            if (_maxResults > 0)
                fetch.Limit = _maxResults;
            else
                fetch.Dictionary.Remove("limit");
        }
        // Keys and values are each percent-escaped, so the name "a&b" is sent as name=a%26b.
        return "?" + string.Join("&", fetch.Dictionary.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value)));
    }

    private static async Task<ApiResponse<T>> ReadAsync<T>(HttpResponseMessage response)
    {
        var text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
        using (var reader = new JsonTextReader(new StringReader(text)))
            return Serializer.Deserialize<ApiResponse<T>>(reader);
    }

    /// <summary>
    /// The refusal as an ApiException, with the "error" object of the reply when it has one.
    /// </summary>
    internal static async Task<ApiException> ToApiExceptionAsync(HttpResponseMessage response)
    {
        ErrorResponse error = null;
        try
        {
            // A missing "error" property gives null through the ?. operator; a body that is not a
            // JSON object throws a JsonException, which is caught so error stays null.
            error = JObject.Parse(await response.Content.ReadAsStringAsync().ConfigureAwait(false))["error"]?.ToObject<ErrorResponse>();
        }
        catch (JsonException)
        {
        }
        // Callers test the status code, as IsWorkspaceAsync does for NotFound; the reason phrase
        // is kept even when there is no error object.
        return new ApiException(response.StatusCode, response.ReasonPhrase, error);
    }
}
