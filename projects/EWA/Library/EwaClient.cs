/*
 * Calls a WebApps server's indexing API over HTTP and creates saved forms through the SDK's forms
 * client. ConnectAsync stores the connection parameters and tests them. Every later call reads
 * ConnectionParams, so ConnectAsync must run first, except for the test overload that takes an
 * explicit URL and key. Each indexing call goes through the generic SendAsync. It builds the
 * absolute URI, adds the key header, logs the method and URI, then either parses the JSON body and
 * hands it to a reader delegate or turns the status and body into a failed ClientResult.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using AutoMapper;
using Newtonsoft.Json.Linq;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.WebApps.API;
using PriraTor.WebApps.API.Contracts.Shared.Metadata;
using PriraTor.WebApps.Metadata;
using PriraTor.WebApps.Metadata.Serialization.Mapping;
using PriraTor.WebApps.Pages.Indexing;
using PriraTor.WebApps.SDK.Pages.Forms;

namespace PriraTor.Connectors.Ewa.Library
{
    /// <summary>
    /// The WebApps server's indexing (RIA) API, and its forms (DFA) API through the WebApps SDK's forms client; every
    /// request carries the API key as the forms client sends it ("Authorization: Key ..."). A refusal comes back as a
    /// failed result with the server's answer; a request that can't be sent throws.
    /// </summary>
    public class EwaClient : PriraTor.WebApps.API.Client, IEwaClient
    {
        /// <summary>
        /// One mapper built from MetadataProfile and shared by all instances; UploadAsync uses it
        /// to turn metadata items into MetadataItemModel entries before they are serialized to
        /// JSON.
        /// </summary>
        private static readonly IMapper Mapper = new MapperConfiguration(expression => expression.AddProfile<MetadataProfile>()).CreateMapper();

        private readonly IContext _context;

        /// <summary>
        /// The logging callbacks forward to the context by default; LogMessage and LogException do
        /// nothing when a caller sets them to null.
        /// </summary>
        public EwaClient(IContext context) : base(null)
        {
            _context = context;
            LoggerCallback = (log_level, message, args) => context.LogDebugMessage(log_level, message, args);
            ExceptionLoggerCallback = (log_level, ex, log_inner_exceptions) => context.LogException(log_level, ex, log_inner_exceptions);
        }

        /// <summary>
        /// The context's logger is exposed to the base client and is passed on to each FormsClient
        /// built in CreateDfaFormAsync.
        /// </summary>
        protected override Microsoft.Extensions.Logging.ILogger Logger => _context.Logger;

        public EwaClientLogger LoggerCallback { get; set; }

        public EwaClientExceptionLogger ExceptionLoggerCallback { get; set; }

        /// <summary>
        /// Set only by ConnectAsync and null until then; every call that uses the connected server
        /// reads its ServerUrl and ApiKey.
        /// </summary>
        public ConnectionParamsBase ConnectionParams { get; private set; }

        public void LogMessage(LogLevel log_level, string message) => LoggerCallback?.Invoke(log_level, message);

        public void LogException(LogLevel log_level, Exception ex, bool log_inner_exceptions = false) => ExceptionLoggerCallback?.Invoke(log_level, ex, log_inner_exceptions);

        /// <summary>Keeps the parameters and tests them against the server.</summary>
        public Task<ClientResult> ConnectAsync(ConnectionParamsBase connection_params, CancellationToken cancellation_token = default)
        {
            // The parameters are kept even when the test below fails, so later calls still use
            // them.
            ConnectionParams = connection_params;
            return TestConnectionSettingsAsync(cancellation_token);
        }

        public Task<ClientResult> TestConnectionSettingsAsync(CancellationToken cancellation_token = default)
        {
            // Needs ConnectAsync first; with ConnectionParams still null this dereference throws.
            return TestConnectionSettingsAsync(ConnectionParams.ServerUrl, ConnectionParams.ApiKey, cancellation_token);
        }

        /// <summary>The server lists its pages only to a key it knows.</summary>
        public async Task<ClientResult> TestConnectionSettingsAsync(string serverUrl, string appId, CancellationToken cancellation_token = default)
        {
            // Takes the URL and key as arguments, so settings can be tested before they are
            // stored; appId is sent as the API key. The body is read only on failure, for the
            // error message.
            using (var response = await SendAsync(HttpMethod.Get, serverUrl, appId, "api/page/indexing", null, cancellation_token).ConfigureAwait(false))
            {
                return response.IsSuccessStatusCode ? ClientResult.Ok() : ClientResult.Error(ErrorMessage(response, await response.Content.ReadAsStringAsync().ConfigureAwait(false)));
            }
        }

        public Task<ClientResult<IEnumerable<IndexingPage>>> GetRiaPagesAsync(CancellationToken cancellation_token = default)
        {
            return SendAsync(HttpMethod.Get, "api/page/indexing", null, token => token.ToObject<IEnumerable<IndexingPage>>(), cancellation_token);
        }

        public Task<ClientResult<IEnumerable<QueueType>>> GetQueueTypesAsync(string page_id, CancellationToken cancellation_token = default)
        {
            // Escaping keeps an id with slashes or spaces in one path segment; a null page_id
            // makes Uri.EscapeDataString throw.
            return SendAsync(HttpMethod.Get, $"api/page/indexing/{Uri.EscapeDataString(page_id)}/queuetypes", null, token => token.ToObject<IEnumerable<QueueType>>(), cancellation_token);
        }

        public Task<ClientResult<IEnumerable<Queue>>> GetQueuesAsync(string type_id, CancellationToken cancellation_token = default)
        {
            return SendAsync(HttpMethod.Get, $"api/page/indexing/queuetypes/{Uri.EscapeDataString(type_id)}/queues", null, token => token.ToObject<IEnumerable<Queue>>(), cancellation_token);
        }

        /// <summary>The first queue of that name in the queue type (or the page's, without one); made when there is none.</summary>
        public async Task<ClientResult<Queue>> GetOrCreateQueueByNameAsync(Guid? type_id, string page_id, string name, CancellationToken cancellation_token = default)
        {
            // type_id goes in unescaped; a null Guid? becomes an empty value ("typeId="), as does
            // a null page_id. A name such as "In box" is sent as "In%20box".
            var found = await SendAsync(HttpMethod.Get, $"api/page/indexing/queues?name={Uri.EscapeDataString(name)}&typeId={type_id}&pageId={Uri.EscapeDataString(page_id ?? "")}",
                null, token => token.ToObject<List<Queue>>(), cancellation_token).ConfigureAwait(false);
            // A failed lookup returns its message and does not attempt to create the queue.
            if (!found.Success)
                return ClientResult<Queue>.Error(found.ErrorMessage);
            // With several matches, the first in the server's order is returned.
            if (found.Value.Count > 0)
                return ClientResult<Queue>.Ok(found.Value[0]);

            LogMessage(LogLevel.Info, $"Creating the queue '{name}'");
            // A null type_id or page_id is written as a JSON null in the request body.
            var queue = new JObject { { "name", name }, { "queueTypeId", type_id }, { "pageId", page_id } };
            return await SendAsync(HttpMethod.Post, "api/page/indexing/queues", Json(queue), token => token.ToObject<Queue>(), cancellation_token).ConfigureAwait(false);
        }

        /// <summary>Sends the file with its target and metadata as one multipart request; the server answers the new item's id.</summary>
        public async Task<ClientResult<Guid>> UploadAsync(string page_id, Guid? type_id, Guid? queue_id, Guid? stage_id, string file_path, IMetadataCollection metadata, CancellationToken cancellation_token = default)
        {
            var target = new JObject { { "pageId", page_id }, { "queueTypeId", type_id }, { "queueId", queue_id }, { "stageId", stage_id } };
            // The file stream and the multipart content must stay open until the awaited send has
            // read them; both are disposed only after the response has been handled.
            using (var file = File.OpenRead(file_path))
            using (var content = new MultipartFormDataContent())
            {
                content.Add(Json(target), "target");
                // Null metadata is sent as an empty JSON array.
                content.Add(Json(JToken.FromObject(Mapper.Map<MetadataItemModel[]>(metadata?.ToArray() ?? new IMetaDataItem[0]))), "metadata");
                // Only the file name, without its directory, is sent as the part's file name.
                content.Add(new StreamContent(file), "file", Path.GetFileName(file_path));
                // The answer must be a JSON object with an "id" holding a Guid; if that value is
                // missing or not a Guid, the cast throws instead of giving a failed result.
                return await SendAsync(HttpMethod.Post, "api/page/indexing/items", content, token => (Guid)token["id"], cancellation_token).ConfigureAwait(false);
            }
        }

        public Task<ClientResult<IEnumerable<MetadataDefinitionModel>>> GetUploadFieldsAsync(string page_id, CancellationToken cancellation_token = default)
        {
            // ToList parses every definition inside SendAsync, so a malformed definition throws
            // there rather than later during enumeration.
            return SendAsync(HttpMethod.Get, $"api/page/indexing/{Uri.EscapeDataString(page_id)}/fields", null, token => token.Select(ReadDefinition).ToList().AsEnumerable(), cancellation_token);
        }

        /// <summary>A saved form through the forms client; the server's refusal is a failed result with its message.</summary>
        public async Task<ClientResult<SavedForm>> CreateDfaFormAsync(string page_id, IMetadataCollection metadata = null, Guid? campaign_id = null, string notification_address = null, CancellationToken cancellation_token = default)
        {
            // Each call builds its own forms client from the stored parameters.
            IFormsClient forms = new FormsClient(ConnectionParams.ServerUrl, ConnectionParams.ApiKey, logger: Logger);
            try
            {
                return ClientResult<SavedForm>.Ok(await forms.CreatedSavedForm(page_id, notification_address, cancellation_token, metadata, campaign_id).ConfigureAwait(false));
            }
            catch (PriraTorApiException ex)
            {
                // Only PriraTorApiException becomes a failed result; it is logged together with
                // its inner exceptions. Any other exception propagates to the caller.
                LogException(LogLevel.Error, ex, true);
                return ClientResult<SavedForm>.Error(ex.Message);
            }
        }

        private Task<HttpResponseMessage> SendAsync(HttpMethod method, string server_url, string api_key, string path, HttpContent content, CancellationToken cancellation_token)
        {
            var request = new HttpRequestMessage(method, new Uri(new Uri(server_url.TrimEnd('/') + "/"), path)) { Content = content };
            // Sends "Authorization: Key <api_key>".
            request.Headers.Authorization = new AuthenticationHeaderValue("Key", api_key);
            LogMessage(LogLevel.Debug, $"{method} {request.RequestUri}");
            return HttpClient.SendAsync(request, cancellation_token);
        }

        /// <summary>A request on the connected server whose JSON answer is read by read.</summary>
        private async Task<ClientResult<T>> SendAsync<T>(HttpMethod method, string path, HttpContent content, Func<JToken, T> read, CancellationToken cancellation_token)
        {
            using (var response = await SendAsync(method, ConnectionParams.ServerUrl, ConnectionParams.ApiKey, path, content, cancellation_token).ConfigureAwait(false))
            {
                // The body is read before the status check so that a failure message can include
                // it.
                var body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                // A success with an empty or non-JSON body makes JToken.Parse throw.
                return response.IsSuccessStatusCode ? ClientResult<T>.Ok(read(JToken.Parse(body))) : ClientResult<T>.Error(ErrorMessage(response, body));
            }
        }

        /// <summary>
        /// For example: "404 Not Found: " followed by the server's body text.
        /// </summary>
        private static string ErrorMessage(HttpResponseMessage response, string body) => $"{(int)response.StatusCode} {response.ReasonPhrase}: {body}";

        private static StringContent Json(JToken token) => new StringContent(token.ToString(), Encoding.UTF8, "application/json");

        /// <summary>A field definition by its "type": a collection's "member", an object's "members", else a single value.</summary>
        private static MetadataDefinitionModel ReadDefinition(JToken token)
        {
            MetadataDefinitionModel definition;
            // A missing or unknown "type" falls through to a single-value definition.
            switch ((string)token["type"])
            {
                case "collection":
                    // Recursion handles nested definitions, such as a collection of objects.
                    definition = new CollectionMetadataDefinitionModel { Member = ReadDefinition(token["member"]) };
                    break;
                case "object":
                    definition = new ObjectMetadataDefinitionModel { Members = token["members"].Select(ReadDefinition).ToList() };
                    break;
                default:
                    definition = new SingleMetadataDefinitionModel();
                    break;
            }

            // The id is set after the switch, so every kind of definition gets one.
            definition.Id = (string)token["id"];
            return definition;
        }
    }
}
