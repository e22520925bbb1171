/*
 * Turns each public call into a relative URL under "api/": Path builds it from escaped segments,
 * and Query adds the non-null parameters plus an expand list. Send runs the request through Raw
 * and parses the JSON body with one shared camel-case setting. Raw attaches the Basic header or a
 * bearer token from the handler and turns any failure status into ApiException. When a bearer
 * token is refused on a request with no body, Raw invalidates it and retries once. Lists go
 * through Pages, which walks page=1, 2, … of an {items, total} answer; AdvancedSearch does the
 * same for POSTed searches and trims the hits to MaxResults. The builder properties pass this
 * client to builder objects, which call back into Get and Pages.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using PriraTor.ObjectiveEcmApi.Authentication;
using PriraTor.ObjectiveEcmApi.Models;
using PriraTor.ObjectiveEcmApi.Models.Options;
using PriraTor.ObjectiveEcmApi.Models.Requests;
using PriraTor.ObjectiveEcmApi.Models.Responses;
using PriraTor.ObjectiveEcmApi.Params;

namespace PriraTor.ObjectiveEcmApi
{
    /// <summary>
    /// The ECM REST API client: JSON requests under "api/" of the server address, signed with Basic credentials or a
    /// bearer token; lists come in pages ("page", "pageSize" query; {"items", "total"} answer).
    /// </summary>
    public class EcmHttpClient : IDisposable
    {
        /// <summary>
        /// Used for every request body, every response read, and by Pages to convert the items
        /// array. Property names become camel case, null properties are left out of request JSON,
        /// and ResponseObjectConverter is added to the converters.
        /// </summary>
        private static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings
        {
            ContractResolver = new CamelCasePropertyNamesContractResolver(),
            NullValueHandling = NullValueHandling.Ignore,
            Converters = { new ResponseObjectConverter() }
        };

        private readonly HttpClient _http;
        /// <summary>
        /// Built once from "username:password" in UTF-8 and Base64-encoded; for example, user "a"
        /// and password "b" give "YTpi". It stays null when the user name is empty.
        /// </summary>
        private readonly AuthenticationHeaderValue _basic;
        /// <summary>
        /// Set only by the bearer constructor. When it and the Basic header are both null, requests
        /// go out without an Authorization header.
        /// </summary>
        private readonly IOAuthAuthenticationHandler _oauth;

        /// <summary>A client signing in with Basic credentials (or, with no user name, the handler's own credentials).</summary>
        public EcmHttpClient(Uri base_address, HttpMessageHandler handler, string username, string password)
        {
            // Paths sent later are relative, such as "api/users/me", so they resolve against this
            // address. A base path without a trailing slash loses its last segment in that
            // resolution.
            _http = new HttpClient(handler) { BaseAddress = base_address };
            if (!string.IsNullOrEmpty(username))
                _basic = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(username + ":" + password)));
        }

        /// <summary>A client signing its requests with the handler's bearer token.</summary>
        public EcmHttpClient(Uri base_address, HttpMessageHandler handler, IOAuthAuthenticationHandler oauth)
        {
            _http = new HttpClient(handler) { BaseAddress = base_address };
            _oauth = oauth;
        }

        public Uri BaseAddress => _http.BaseAddress;

        /// <summary>
        /// Each access makes a new builder bound to this client; the builders reach the API only
        /// through its Get and Pages.
        /// </summary>
        public GroupsRequestBuilder Groups => new GroupsRequestBuilder(this);
        public KeywordLibrariesRequestBuilder KeywordLibraries => new KeywordLibrariesRequestBuilder(this, "keywordlibraries");
        public KeywordsRequestBuilder Keywords => new KeywordsRequestBuilder(this);

        /// <summary>
        /// Single reads go through Get. Path escapes the id as one segment, and Query adds only the
        /// options' expand list, or nothing when that list is null or empty.
        /// </summary>
        public Task<ResponseRef> GetObjectByIdAsync(string id, GetResourceOptions options = null) => Get<ResponseRef>(Path("objects", id) + Query(options));
        public Task<ResponseUser> GetCurrentUserAsync(GetResourceOptions options = null) => Get<ResponseUser>("api/users/me" + Query(options));
        /// <summary>
        /// Sends the same request as GetDefinitionsByIdAsync; the two differ only in the options
        /// type.
        /// </summary>
        public Task<ResponseObjectType> GetTypeDefinition(string id, GetDefinitionOptions options = null) => Get<ResponseObjectType>(Path("definitions", id) + Query(options));
        public Task<ResponseObjectType> GetDefinitionsByIdAsync(string id, ExpandOptions options = null) => Get<ResponseObjectType>(Path("definitions", id) + Query(options));
        public Task<List<ResponseCatalogue>> GetDefinitionsAllcataloguesByIdAsync(string id, ExpandOptions options = null) => Get<List<ResponseCatalogue>>(Path("definitions", id, "allcatalogues") + Query(options));
        /// <summary>
        /// Options may be null here, because each filter is read with ?. and a null filter is left
        /// out of the query. True and false are sent in lower case.
        /// </summary>
        public IAsyncEnumerable<IPageResult<IList<ResponseObjectType>>> ListTypeDefinitions(ListTypeDefinitionsOptions options, int page_size) =>
            Pages<ResponseObjectType>("api/definitions" + Query(null, ("rootType", options?.RootType), ("rootTypesOnly", options?.RootTypesOnly), ("searchable", options?.Searchable), ("subTypesAllowed", options?.SubTypesAllowed)), page_size);
        public Task<ResponseCatalogue> GetCatalogue(string id, GetCatalogueOptions options = null) => Get<ResponseCatalogue>(Path("catalogues", id) + Query(options));
        /// <summary>
        /// Options must be non-null, since its Name is read directly. The answer is one unpaged
        /// list.
        /// </summary>
        public Task<List<ResponseCatalogue>> ListCatalogues(ListCataloguesOptions options) => Get<List<ResponseCatalogue>>("api/catalogues" + Query(options, ("name", options.Name)));
        /// <summary>
        /// ApplicableTo is joined with commas before escaping, so "a,b" is sent as "a%2Cb". Options
        /// must be non-null here too.
        /// </summary>
        public IAsyncEnumerable<IPageResult<IList<ResponseFieldDefinition>>> FieldDefinitions(ListFieldDefinitionsOptions options, int page_size) =>
            Pages<ResponseFieldDefinition>("api/fields" + Query(options, ("applicableTo", options.ApplicableTo == null ? null : string.Join(",", options.ApplicableTo)), ("name", options.Name), ("searchable", options.Searchable), ("sortBy", options.SortBy)), page_size);
        public Task<List<ResponseFieldDefinition>> GetFieldsAsync(GetFieldsOptions options) => Get<List<ResponseFieldDefinition>>("api/fields" + Query(null, ("applicableTo", options.ApplicableTo)));
        public Task<ResponseFieldDefinition> GetFieldsByIdAsync(string id, ExpandOptions options = null) => Get<ResponseFieldDefinition>(Path("fields", id) + Query(options));
        public IAsyncEnumerable<IPageResult<IList<Operator>>> ListSearchOperators(ListSearchOperatorsOptions options, int page_size) =>
            Pages<Operator>("api/searchoperators" + Query(null, ("typeId", options.TypeId), ("sortBy", options.SortBy)), page_size);

        /// <summary>Runs the search a page at a time, up to the request's MaxResults hits.</summary>
        public async IAsyncEnumerable<IPageResult<ResponseAdvancedSearch>> AdvancedSearch(RequestSearchDetails request, int page_size = 50, [EnumeratorCancellation] CancellationToken cancellation_token = default)
        {
            // Hits read so far across pages, counted before any trimming and compared with
            // MaxResults.
            var read = 0;
            for (var page = 1; ; page++)
            {
                // Each page serializes the request into a new body. Because the body isn't empty,
                // Raw never retries this POST after a 401.
                var result = await Send<ResponseAdvancedSearch>(HttpMethod.Post, "api/search" + Query(null, ("page", page), ("pageSize", page_size)), Json(request), cancellation_token).ConfigureAwait(false);
                // A page with no hits list counts as zero hits. For a positive page_size, that
                // page is short of a full page and so ends the loop.
                var hits = result.Hits?.Count ?? 0;
                read += hits;
                // Cuts the page that crosses the limit. With page_size 50 and MaxResults 120, the
                // third page brings read to 150, so only its first 50 - 30 = 20 hits are kept.
                if (request.MaxResults.HasValue && read > request.MaxResults.Value)
                    result.Hits = result.Hits.Take(hits - (read - request.MaxResults.Value)).ToList();
                // Another page is requested only when this one was full, the server's HitCount is
                // not yet reached and the limit is not met. In the example above the third page
                // stops the loop, since 150 >= 120.
                var more = hits == page_size && read < result.HitCount && !(request.MaxResults.HasValue && read >= request.MaxResults.Value);
                // The page number is the one sent in the query, counting from 1.
                yield return new PageResult<ResponseAdvancedSearch>(result, page, more);
                if (!more)
                    yield break;
            }
        }

        /// <summary>
        /// The int parameter is the page size handed to Pages; these two read the children of a
        /// folder or of a file.
        /// </summary>
        public IAsyncEnumerable<IPageResult<IList<ResponseRef>>> GetFolderChildren(string parentId, int @params) => Pages<ResponseRef>(Path("folders", parentId, "children"), @params);
        public IAsyncEnumerable<IPageResult<IList<ResponseRef>>> GetFileChildren(string parentId, int @params) => Pages<ResponseRef>(Path("files", parentId, "children"), @params);
        /// <summary>
        /// One unpaged GET of the same children path, with no page query.
        /// </summary>
        public Task<List<ResponseFolderItem>> GetFoldersChildrenByIdAsync(string id) => Get<List<ResponseFolderItem>>(Path("folders", id, "children"));
        /// <summary>
        /// Reads one slice by the range's start and end index instead of paging. Options must be
        /// non-null, and ParentId becomes an escaped path segment.
        /// </summary>
        public Task<List<ResponseRef>> ListResourcesByParentIdAsync(ListResourcesOptions options, PageRange range) =>
            Get<List<ResponseRef>>(Path("folders", options.ParentId, "children") + Query(null, ("containersFirst", options.ContainersFirst), ("sortBy", options.SortBy),
                ("sortDirection", options.SortDirection), ("start", range.StartIndex), ("end", range.EndIndex)));
        public Task<ResponseFolder> PostFoldersAsync(RequestFolder folder) => Send<ResponseFolder>(HttpMethod.Post, "api/folders", Json(folder));
        public Task<ResponseFile> PostFilesAsync(RequestFile file) => Send<ResponseFile>(HttpMethod.Post, "api/files", Json(file));
        public Task<ResponseElectronicObject> PostElectronicobjectsAsync(RequestElectronicObject electronic_object) => Send<ResponseElectronicObject>(HttpMethod.Post, "api/electronicobjects", Json(electronic_object));
        public Task<ResponseElectronicObject> GetElectronicobjectsByIdAsync(string id, ExpandOptions options = null) => Get<ResponseElectronicObject>(Path("electronicobjects", id) + Query(options));
        /// <summary>
        /// The server's answer is read as a JToken and dropped, so only a failure, thrown as
        /// ApiException, reaches the caller.
        /// </summary>
        public Task UpdateElectronicObjectCatalogueValuesAsync(string id, ExpandOptions options, IList<RequestCatalogue> catalogues) => Send<JToken>(HttpMethod.Put, Path("electronicobjects", id, "fields") + Query(options), Json(catalogues));
        public Task<ResponseAlias> PostAliasesAsync(RequestAlias alias) => Send<ResponseAlias>(HttpMethod.Post, "api/aliases", Json(alias));
        public Task PutAliasesNameByIdAsync(string id, RequestRename rename) => Send<JToken>(HttpMethod.Put, Path("aliases", id, "name"), Json(rename));
        public Task<ResponseRef> PostWorkflowSlipsAsync(RequestSlip slip) => Send<ResponseRef>(HttpMethod.Post, "api/workflowslips", Json(slip));
        public Task<List<ResponseWorkflow>> GetWorkflowsAsync(GetWorkflowsOptions options) => Get<List<ResponseWorkflow>>("api/workflows" + Query(null, ("caseObjectType", options.CaseObjectType), ("hasPublished", options.HasPublished)));

        /// <summary>Writes the server's bulk reference (OBR) file of the objects into the stream.</summary>
        public async Task GetBulkReferencesAsync(GetBulkReferencesOptions options, Stream stream, CancellationToken cancellation_token = default)
        {
            // Uses Raw instead of Send so the body is copied to the stream as is, not parsed as
            // JSON. The response is disposed after the copy; the stream stays the caller's.
            using (var response = await Raw(HttpMethod.Post, "api/bulkreferences", Json(options), cancellation_token).ConfigureAwait(false))
                await response.Content.CopyToAsync(stream).ConfigureAwait(false);
        }

        /// <summary>
        /// Sent as multipart: the document as a JSON "metadata" part, and its Content stream, when
        /// set, as a file part under FileName.
        /// </summary>
        public Task<ResponseEDocument> CreateDocument(RequestDocument document) => Send<ResponseEDocument>(HttpMethod.Post, "api/documents", WithContent(document, document.Content, document.FileName));
        public Task<ResponseEDocument> GetDocument(string id, GetDocumentOptions options = null) => Get<ResponseEDocument>(Path("documents", id) + Query(options));
        public Task<ResponseEDocument> GetDocumentsByIdAsync(string id, ExpandOptions options = null) => Get<ResponseEDocument>(Path("documents", id) + Query(options));

        public async Task DownloadDocument(string id, Stream stream)
        {
            // Streams the content body into the caller's stream. No cancellation token is passed,
            // so the download can't be cancelled.
            using (var response = await Raw(HttpMethod.Get, Path("documents", id, "content"), null, default).ConfigureAwait(false))
                await response.Content.CopyToAsync(stream).ConfigureAwait(false);
        }

        /// <summary>
        /// Releases go out as multipart like CreateDocument, so a 401 here is never retried with a
        /// renewed token.
        /// </summary>
        public Task ReleaseDocument(string id, RequestDocumentRelease release) => Send<JToken>(HttpMethod.Post, Path("documents", id, "release"), WithContent(release, release.Content, release.FileName));
        /// <summary>
        /// Sends no body, so if the bearer token is refused on this POST, the token is invalidated
        /// and the request repeated once.
        /// </summary>
        public Task RevertDocument(string id) => Send<JToken>(HttpMethod.Post, Path("documents", id, "revert"), null);
        public Task PutDocumentsNameByIdAsync(string id, RequestRename rename) => Send<JToken>(HttpMethod.Put, Path("documents", id, "name"), Json(rename));
        public Task PutDocumentsCommentByIdAsync(string id, RequestComment comment) => Send<JToken>(HttpMethod.Put, Path("documents", id, "comment"), Json(comment));
        public Task PutDocumentsNoteByIdAsync(string id, RequestNote note) => Send<JToken>(HttpMethod.Put, Path("documents", id, "note"), Json(note));
        public Task PutDocumentsCorporatevalueByIdAsync(string id, RequestCorporateValue value) => Send<JToken>(HttpMethod.Put, Path("documents", id, "corporatevalue"), Json(value));
        /// <summary>
        /// Same request as GetDocumentsFieldsByIdAsync below; both go through GetFields.
        /// </summary>
        public Task<List<ResponseCatalogueValue>> GetDocumentCatalogueValues(string id) => GetFields("documents", id);
        public Task UpdateDocumentCatalogueValues(string id, IList<RequestCatalogue> catalogues) => PutFields("documents", id, catalogues);
        public Task<ResponseDocumentVersion> CreateDocumentVersion(RequestDocumentVersionCreate create) => Send<ResponseDocumentVersion>(HttpMethod.Post, "api/documentversions", Json(create));
        public Task<ResponseDocumentVersion> GetDocumentversionsByIdAsync(string id) => Get<ResponseDocumentVersion>(Path("documentversions", id));
        public Task ReleaseDocumentVersion(string id, RequestDocumentRelease release) => Send<JToken>(HttpMethod.Post, Path("documentversions", id, "release"), WithContent(release, release.Content, release.FileName));
        public Task<List<ResponseCatalogueValue>> GetDocumentVersionCatalogueValues(string id) => GetFields("documentversions", id);
        public Task UpdateDocumentVersionCatalogueValues(string id, IList<RequestCatalogue> catalogues) => PutFields("documentversions", id, catalogues);

        /// <summary>
        /// Each reads "api/{collection}/{id}/fields" through GetFields with its fixed collection
        /// name and no query.
        /// </summary>
        public Task<List<ResponseCatalogueValue>> GetDocumentsFieldsByIdAsync(string id) => GetFields("documents", id);
        public Task<List<ResponseCatalogueValue>> GetDocumentversionsFieldsByIdAsync(string id) => GetFields("documentversions", id);
        public Task<List<ResponseCatalogueValue>> GetFilepartsFieldsByIdAsync(string id) => GetFields("fileparts", id);
        public Task<List<ResponseCatalogueValue>> GetFilesFieldsByIdAsync(string id) => GetFields("files", id);
        public Task<List<ResponseCatalogueValue>> GetFoldersFieldsByIdAsync(string id) => GetFields("folders", id);
        public Task<List<ResponseCatalogueValue>> GetGroupsFieldsByIdAsync(string id) => GetFields("groups", id);
        public Task<List<ResponseCatalogueValue>> GetInternetlinksFieldsByIdAsync(string id) => GetFields("internetlinks", id);
        public Task<List<ResponseCatalogueValue>> GetKeywordlibrariesFieldsByIdAsync(string id) => GetFields("keywordlibraries", id);
        public Task<List<ResponseCatalogueValue>> GetKeywordsFieldsByIdAsync(string id) => GetFields("keywords", id);
        public Task<List<ResponseCatalogueValue>> GetLocationsFieldsByIdAsync(string id) => GetFields("locations", id);
        public Task<List<ResponseCatalogueValue>> GetPhysicalcontainersFieldsByIdAsync(string id) => GetFields("physicalcontainers", id);
        public Task<List<ResponseCatalogueValue>> GetPhysicaldocumentsFieldsByIdAsync(string id) => GetFields("physicaldocuments", id);
        public Task<List<ResponseCatalogueValue>> GetPhysicalobjectsFieldsByIdAsync(string id) => GetFields("physicalobjects", id);
        public Task<List<ResponseCatalogueValue>> GetReportsFieldsByIdAsync(string id) => GetFields("reports", id);
        public Task<List<ResponseCatalogueValue>> GetRepositoriesFieldsByIdAsync(string id) => GetFields("repositories", id);
        public Task<List<ResponseCatalogueValue>> GetUsersFieldsByIdAsync(string id) => GetFields("users", id);
        public Task<List<ResponseCatalogueValue>> GetWorkflowsFieldsByIdAsync(string id) => GetFields("workflows", id);
        /// <summary>
        /// Each writes the catalogue list as JSON with a PUT to "api/{collection}/{id}/fields"
        /// through PutFields.
        /// </summary>
        public Task PutDocumentsFieldsByIdAsync(string id, ExpandOptions options, IList<RequestCatalogue> catalogues) => PutFields("documents", id, catalogues);
        public Task PutDocumentversionsFieldsByIdAsync(string id, ExpandOptions options, IList<RequestCatalogue> catalogues) => PutFields("documentversions", id, catalogues);
        public Task PutFilepartsFieldsByIdAsync(string id, ExpandOptions options, IList<RequestCatalogue> catalogues) => PutFields("fileparts", id, catalogues);
        public Task PutFilesFieldsByIdAsync(string id, ExpandOptions options, IList<RequestCatalogue> catalogues) => PutFields("files", id, catalogues);
        public Task PutFoldersFieldsByIdAsync(string id, ExpandOptions options, IList<RequestCatalogue> catalogues) => PutFields("folders", id, catalogues);
        public Task PutGroupsFieldsByIdAsync(string id, ExpandOptions options, IList<RequestCatalogue> catalogues) => PutFields("groups", id, catalogues);
        public Task PutInternetlinksFieldsByIdAsync(string id, ExpandOptions options, IList<RequestCatalogue> catalogues) => PutFields("internetlinks", id, catalogues);
        public Task PutKeywordlibrariesFieldsByIdAsync(string id, ExpandOptions options, IList<RequestCatalogue> catalogues) => PutFields("keywordlibraries", id, catalogues);
        public Task PutKeywordsFieldsByIdAsync(string id, ExpandOptions options, IList<RequestCatalogue> catalogues) => PutFields("keywords", id, catalogues);
        public Task PutLocationsFieldsByIdAsync(string id, ExpandOptions options, IList<RequestCatalogue> catalogues) => PutFields("locations", id, catalogues);
        public Task PutPhysicalcontainersFieldsByIdAsync(string id, ExpandOptions options, IList<RequestCatalogue> catalogues) => PutFields("physicalcontainers", id, catalogues);
        public Task PutPhysicaldocumentsFieldsByIdAsync(string id, ExpandOptions options, IList<RequestCatalogue> catalogues) => PutFields("physicaldocuments", id, catalogues);
        public Task PutPhysicalobjectsFieldsByIdAsync(string id, ExpandOptions options, IList<RequestCatalogue> catalogues) => PutFields("physicalobjects", id, catalogues);
        public Task PutReportsFieldsByIdAsync(string id, ExpandOptions options, IList<RequestCatalogue> catalogues) => PutFields("reports", id, catalogues);
        public Task PutRepositoriesFieldsByIdAsync(string id, ExpandOptions options, IList<RequestCatalogue> catalogues) => PutFields("repositories", id, catalogues);
        public Task PutUsersFieldsByIdAsync(string id, ExpandOptions options, IList<RequestCatalogue> catalogues) => PutFields("users", id, catalogues);
        public Task PutWorkflowsFieldsByIdAsync(string id, ExpandOptions options, IList<RequestCatalogue> catalogues) => PutFields("workflows", id, catalogues);

        /// <summary>
        /// Disposes the HttpClient, which, when built this way from a handler, also disposes that
        /// handler. The client can't be used afterwards.
        /// </summary>
        public void Dispose() => _http.Dispose();

        private Task<List<ResponseCatalogueValue>> GetFields(string collection, string id) => Get<List<ResponseCatalogueValue>>(Path(collection, id, "fields"));

        private Task PutFields(string collection, string id, IList<RequestCatalogue> catalogues) => Send<JToken>(HttpMethod.Put, Path(collection, id, "fields"), Json(catalogues));

        /// <summary>
        /// A GET with no body and no cancellation token. An empty answer gives default(T), which is
        /// null for reference types.
        /// </summary>
        internal Task<T> Get<T>(string path) => Send<T>(HttpMethod.Get, path, null);

        /// <summary>Reads a list a page at a time until a page comes back short or the total is read.</summary>
        internal async IAsyncEnumerable<IPageResult<IList<T>>> Pages<T>(string path, int page_size, [EnumeratorCancellation] CancellationToken cancellation_token = default)
        {
            // Paths from ListTypeDefinitions or FieldDefinitions may already carry a query, so the
            // page parameters join it with & instead of starting a second ?.
            var separator = path.Contains("?") ? "&" : "?";
            // Items read so far across pages, compared with the server's total.
            var read = 0;
            for (var page = 1; ; page++)
            {
                // Read as a JObject first so that the items array and the total can be taken
                // apart.
                var result = await Send<JObject>(HttpMethod.Get, path + separator + "page=" + page + "&pageSize=" + page_size, null, cancellation_token).ConfigureAwait(false);
                // Converted with the shared settings, so list items are read the same way as
                // single objects from Send.
                var items = result["items"].ToObject<List<T>>(JsonSerializer.Create(JsonSettings));
                read += items.Count;
                // Continues only after a full page while read is below total; with no total, only
                // a short page stops the loop. For page_size 100 and total 250, the third page
                // holds 50 and ends it. With total 200 the second page ends it, and no empty page
                // is fetched.
                var more = items.Count == page_size && read < ((int?)result["total"] ?? int.MaxValue);
                yield return new PageResult<IList<T>>(items, page, more);
                if (!more)
                    yield break;
            }
        }

        /// <summary>
        /// Runs Raw, reads the whole body as text and parses it with the shared settings; an empty
        /// body gives default(T) without parsing. The response is disposed before returning, so the
        /// caller has nothing to release.
        /// </summary>
        private async Task<T> Send<T>(HttpMethod method, string path, HttpContent content, CancellationToken cancellation_token = default)
        {
            using (var response = await Raw(method, path, content, cancellation_token).ConfigureAwait(false))
            {
                var text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                return string.IsNullOrEmpty(text) ? default : JsonConvert.DeserializeObject<T>(text, JsonSettings);
            }
        }

        /// <summary>
        /// Returns a successful response that the caller must dispose. Any other status is read,
        /// disposed and thrown as ApiException, carrying the body text, or the reason phrase when
        /// the body is empty.
        /// </summary>
        private async Task<HttpResponseMessage> Raw(HttpMethod method, string path, HttpContent content, CancellationToken cancellation_token)
        {
            // attempt only tells the first try from the single retry that a refused bearer token
            // may earn.
            for (var attempt = 0; ; attempt++)
            {
                // A new request message is made on each attempt, since HttpClient won't send the
                // same message twice. The content object is reused, which is why only bodiless
                // requests are retried.
                var request = new HttpRequestMessage(method, path) { Content = content };
                // The bearer token is asked of the handler on every attempt, so after
                // InvalidateAsync the retry carries whatever token the handler returns next.
                if (_basic != null)
                    request.Headers.Authorization = _basic;
                else if (_oauth != null)
                    request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", await _oauth.GetAccessTokenAsync(cancellation_token).ConfigureAwait(false));
                var response = await _http.SendAsync(request, cancellation_token).ConfigureAwait(false);
                if (response.IsSuccessStatusCode)
                    return response;
                // The error body is read before disposal so its text can go into the exception.
                var message = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                response.Dispose();
                // A bearer token the server refuses is renewed once (a request with content can't be sent again).
                if (response.StatusCode == HttpStatusCode.Unauthorized && _oauth != null && _oauth.CanBeInvalidated && attempt == 0 && content == null)
                {
                    await _oauth.InvalidateAsync(cancellation_token).ConfigureAwait(false);
                    continue;
                }
                // Reached by a second 401, by a 401 on a request with a body, or by any other
                // failure status.
                throw new ApiException(response.StatusCode, string.IsNullOrEmpty(message) ? response.ReasonPhrase : message);
            }
        }

        /// <summary>
        /// Escapes each part as one segment, so a "/" inside an id stays in that segment as %2F;
        /// for example, Path("folders", "a b", "children") gives "api/folders/a%20b/children". A
        /// null part makes EscapeDataString throw.
        /// </summary>
        private static string Path(params string[] parts) => "api/" + string.Join("/", parts.Select(Uri.EscapeDataString));

        /// <summary>
        /// Builds the query from the named values first, then the options' expand list.
        /// </summary>
        private static string Query(ExpandOptions options, params (string Name, object Value)[] values)
        {
            // Null values are skipped, and bools are written as lower-case true or false rather
            // than ToString's True or False. So ("page", 2), ("searchable", true), ("name", null)
            // give "page=2&searchable=true".
            var pairs = values.Where(x => x.Value != null).Select(x => x.Name + "=" + Uri.EscapeDataString(x.Value is bool b ? (b ? "true" : "false") : x.Value.ToString())).ToList();
            // An expand list that is null or empty adds nothing. The names are comma-joined, then
            // escaped as one value.
            if (options?.Expand != null && options.Expand.Count > 0)
                pairs.Add("expand=" + Uri.EscapeDataString(string.Join(",", options.Expand)));
            // With no pairs the result is an empty string, so the URL never ends in a bare ?.
            return pairs.Count == 0 ? "" : "?" + string.Join("&", pairs);
        }

        /// <summary>
        /// Request bodies are UTF-8 JSON written with the shared camel-case settings, so null
        /// properties are omitted.
        /// </summary>
        private static HttpContent Json(object value) => new StringContent(JsonConvert.SerializeObject(value, JsonSettings), Encoding.UTF8, "application/json");

        /// <summary>The request as a "metadata" JSON part with the content, when given, as a "content" file part.</summary>
        private static HttpContent WithContent(object metadata, Stream content, string file_name)
        {
            // The JSON metadata is added first, so it precedes the file part. The stream is read
            // only when the request is sent.
            var form = new MultipartFormDataContent { { Json(metadata), "metadata" } };
            // A missing file name falls back to "content".
            if (content != null)
                form.Add(new StreamContent(content), "content", file_name ?? "content");
            return form;
        }
    }
}
