/*
 * Wraps one mailbox's Graph REST endpoints in calls that return a ClientResult instead of
 * throwing. Each public call builds a URL from the mailbox base and hands a delegate to
 * ClientCall, which runs it through GetAsync or SendAsync. SendAsync takes a token from the OAuth
 * 2 handler, sends the request through one process-wide HttpClient, and turns any unsuccessful
 * answer into a ServiceException; ClientCall then turns that into a failed, cancelled or
 * Unauthorised result. GetMessagesAsync is the exception: it only builds an ApiCollection, whose
 * pages are fetched later through GetAsync.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.Graph;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PriraTor.Connectors.Microsoft.Office365.Outlook.ApiLibrary.Pagination;
using PriraTor.Connectors.Microsoft.Office365.Outlook.ApiLibrary.Search;
using PriraTor.Connectors.Microsoft.Office365.Outlook.Library;
using PriraTor.Integrations.Authentication.OAuth2;

namespace PriraTor.Connectors.Microsoft.Office365.Outlook.ApiLibrary
{
    /// <summary>
    /// One mailbox's folders and messages through Microsoft Graph. A folder is named by its id or a well-known name
    /// ("inbox", "deleteditems", "msgfolderroot"). Every failure becomes a result with Graph's error message; a refused
    /// access token marks the token invalid and the result Unauthorised.
    /// </summary>
    public class OutlookMailboxClient
    {
        /// <summary>
        /// Graph's $top for message pages, so each page the message collection fetches holds at
        /// most ten messages; folder listings don't set it.
        /// </summary>
        private const int PAGE_SIZE = 10;
        /// <summary>
        /// Shared by every OutlookMailboxClient, so all mailboxes use the same client and its
        /// connections; the bearer header is set on each request message, not on this client.
        /// </summary>
        private static readonly HttpClient Http = new HttpClient();

        private readonly ILogger _logger;
        private readonly IOAuth2AuthenticationHandler _authentication;
        private readonly string _mailboxUrl;

        public OutlookMailboxClient(ILogger logger, IOAuth2AuthenticationHandler authentication, string mailbox)
        {
            _logger = logger;
            _authentication = authentication;
            // Graph's address; the environment variable OUTLOOK_GRAPH_URL, when set, takes its place (a stand-in server).
            var graph_url = (Environment.GetEnvironmentVariable("OUTLOOK_GRAPH_URL")?.TrimEnd('/') ?? "https://graph.microsoft.com") + "/v1.0";
            _mailboxUrl = graph_url + (string.IsNullOrEmpty(mailbox) ? "/me" : "/users/" + Uri.EscapeDataString(mailbox));
        }

        /// <summary>
        /// Ids are escaped so that characters such as '/', '+' or '=' stay inside one path segment;
        /// well-known names like "inbox" pass through unchanged.
        /// </summary>
        private string FolderUrl(string folder_id) => _mailboxUrl + "/mailFolders/" + Uri.EscapeDataString(folder_id);

        private string MessageUrl(string message_id) => _mailboxUrl + "/messages/" + Uri.EscapeDataString(message_id);

        /// <summary>
        /// Success carries the value. Cancelled is set only when this call's own token was
        /// cancelled; a cancellation from elsewhere, such as an HttpClient timeout, is logged and
        /// reported as an ordinary failure. Unauthorised is set only for the 401 ServiceException
        /// from SendAsync, not for a sign-in failure.
        /// </summary>
        private async Task<ClientResult<T>> ClientCall<T>(Func<Task<T>> call, CancellationToken cancellation_token)
        {
            try
            {
                return new ClientResult<T> { Success = true, Value = await call().ConfigureAwait(false) };
            }
            catch (OperationCanceledException) when (cancellation_token.IsCancellationRequested)
            {
                return new ClientResult<T> { Cancelled = true };
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.Message);
                return new ClientResult<T> { Unauthorised = ex is ServiceException { StatusCode: System.Net.HttpStatusCode.Unauthorized }, ErrorMessage = ex.Message };
            }
        }

        /// <summary>
        /// Sends the request with the access token; an answer that is no success throws ServiceException with Graph's
        /// error.
        /// </summary>
        private async Task<HttpResponseMessage> SendAsync(HttpMethod method, string url, CancellationToken cancellation_token, object body = null)
        {
            // A null token, or one without an access token, throws a plain Exception, which
            // ClientCall reports as a failure that is not Unauthorised.
            var token = await _authentication.GetOrRenewTokenAsync(cancellation_token).ConfigureAwait(false);
            if (string.IsNullOrEmpty(token?.AccessToken))
                throw new Exception("Microsoft 365 sign-in failed: " + (token?.ErrorDescription ?? token?.ErrorCode));

            var request = new HttpRequestMessage(method, url);
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token.AccessToken);
            if (body != null)
                request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            _logger.LogDebug("{Method} {Url}", method, url);
            var response = await Http.SendAsync(request, cancellation_token).ConfigureAwait(false);
            if (response.IsSuccessStatusCode)
                return response;

            var text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            response.Dispose();
            // The token is marked invalid before the exception is thrown, so the failing call
            // itself still ends as Unauthorised.
            if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                await _authentication.InvalidateTokenAsync(cancellation_token).ConfigureAwait(false);
            // The body is read before the response is disposed. A JSON body such as
            // {"error":{"code":...,"message":...}} becomes Graph's Error. Any other body falls
            // back to the status, for example "404 Not Found".
            var error = text.StartsWith("{") ? JObject.Parse(text)["error"]?.ToObject<Error>() : null;
            throw new ServiceException(error ?? new Error { Message = $"{(int)response.StatusCode} {response.ReasonPhrase}" }, response.StatusCode);
        }

        /// <summary>
        /// The response is disposed once its JSON body has been read into T; ApiCollection fetches
        /// its pages through this method as JObject.
        /// </summary>
        private async Task<T> GetAsync<T>(string url, CancellationToken cancellation_token)
        {
            using var response = await SendAsync(HttpMethod.Get, url, cancellation_token).ConfigureAwait(false);
            return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
        }

        /// <summary>
        /// Like GetAsync, but with a method and a JSON body, for the move and PATCH calls whose
        /// answer is the changed message.
        /// </summary>
        private async Task<T> SendAsync<T>(HttpMethod method, string url, object body, CancellationToken cancellation_token)
        {
            using var response = await SendAsync(method, url, cancellation_token, body).ConfigureAwait(false);
            return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
        }

        /// <summary>
        /// The folders below the folder, page after page.
        /// </summary>
        private async Task<List<MailFolder>> ChildFoldersAsync(string folder_id, CancellationToken cancellation_token)
        {
            // Asks for pages as long as the last fetch reported items and appends each page's
            // Items; a folder without children gives an empty list.
            var folders = new List<MailFolder>();
            var pages = new ApiCollection<MailFolder>(FolderUrl(folder_id) + "/childFolders", GetAsync<JObject>);
            for (var more = await pages.GetFirstPageAsync(cancellation_token).ConfigureAwait(false); more; more = await pages.GetNextPageAsync(cancellation_token).ConfigureAwait(false))
                folders.AddRange(pages.Items);
            return folders;
        }

        /// <summary>
        /// The folder and its ancestors from below the mailbox's root down to it.
        /// </summary>
        private async Task<List<MailFolder>> AncestorsAndSelfAsync(string folder_id, CancellationToken cancellation_token)
        {
            // The root is fetched first so the upward walk can stop on its id. Each parent is
            // inserted at the front, so the list runs from top to bottom. Asking for the root
            // itself gives an empty list; Inbox directly under the root gives [Inbox].
            var root = await GetAsync<MailFolder>(FolderUrl("msgfolderroot"), cancellation_token).ConfigureAwait(false);
            var folders = new List<MailFolder>();
            for (var folder = await GetAsync<MailFolder>(FolderUrl(folder_id), cancellation_token).ConfigureAwait(false);
                 folder.Id != root.Id;
                 folder = await GetAsync<MailFolder>(FolderUrl(folder.ParentFolderId), cancellation_token).ConfigureAwait(false))
                folders.Insert(0, folder);
            return folders;
        }

        public Task<ClientResult<MailFolder>> GetMailboxFolderAsync(string folder_id, CancellationToken cancellation_token = default)
        {
            return ClientCall(() => GetAsync<MailFolder>(FolderUrl(folder_id), cancellation_token), cancellation_token);
        }

        /// <summary>
        /// The folders directly below the folder.
        /// </summary>
        public Task<ClientResult<List<MailFolder>>> GetMailboxFoldersAsync(string folder_id, CancellationToken cancellation_token = default)
        {
            return ClientCall(() => ChildFoldersAsync(folder_id, cancellation_token), cancellation_token);
        }

        /// <summary>
        /// The folder's path: its ancestors below the mailbox's root, then itself.
        /// </summary>
        public Task<ClientResult<List<MailFolder>>> GetMailboxFolderAncestorsAndSelfAsync(string folder_id, CancellationToken cancellation_token = default)
        {
            return ClientCall(() => AncestorsAndSelfAsync(folder_id, cancellation_token), cancellation_token);
        }

        /// <summary>
        /// The folder's messages (with their attachments' details) that pass the filter, oldest received first unless
        /// asked otherwise, leaving out the first pagination_skip_count; nothing is fetched until the first page is
        /// asked for.
        /// </summary>
        public ClientResult<IApiCollection<Message>> GetMessagesAsync(string folder_id, MessageFilterOptions filter_options, int pagination_skip_count, CancellationToken cancellation_token = default)
        {
            // Up to two conditions are built and empty ones dropped. The user's filter is wrapped
            // in parentheses so that an "or" inside it stays grouped when it is joined to the
            // attachment condition with "and".
            var filters = new[]
            {
                filter_options.SearchResultFilter switch
                {
                    EmailSearchFilter.WithAttachmentsOnly => "hasAttachments eq true",
                    EmailSearchFilter.WithoutAttachmentsOnly => "hasAttachments eq false",
                    _ => null
                },
                string.IsNullOrEmpty(filter_options.FilterExpression?.ODataFilter) ? null : "(" + filter_options.FilterExpression.ODataFilter + ")"
            }.Where(x => x != null).ToList();

            // Example: skip 20, oldest first, WithAttachmentsOnly and the filter
            // "contains(subject,'x')" give
            // "?$count=true&$top=10&$skip=20&$expand=attachments&$orderby=receivedDateTime
            // asc&$filter=" followed by the escaped "hasAttachments eq true and
            // (contains(subject,'x'))". Only the filter part is escaped.
            var query = $"?$count=true&$top={PAGE_SIZE}&$skip={pagination_skip_count}&$expand=attachments&$orderby=receivedDateTime {(filter_options.NewestFirst ? "desc" : "asc")}"
                        + (filters.Any() ? "&$filter=" + Uri.EscapeDataString(string.Join(" and ", filters)) : "");
            // A cancelled call keeps its collection: asking it for a page then throws the cancel.
            return new ClientResult<IApiCollection<Message>>
            {
                Success = !cancellation_token.IsCancellationRequested,
                Cancelled = cancellation_token.IsCancellationRequested,
                Value = new ApiCollection<Message>(FolderUrl(folder_id) + "/messages" + query, GetAsync<JObject>)
            };
        }

        /// <summary>
        /// The message with its attachments' details.
        /// </summary>
        public Task<ClientResult<Message>> GetMessageAsync(string id, CancellationToken cancellation_token = default)
        {
            // Expanding attachments puts their details in the message; their bytes come from
            // GetAttachmentContentAsync.
            return ClientCall(() => GetAsync<Message>(MessageUrl(id) + "?$expand=attachments", cancellation_token), cancellation_token);
        }

        /// <summary>
        /// Moves the message into the folder; the moved message.
        /// </summary>
        public Task<ClientResult<Message>> MoveMessageAsync(string id, string destination_folder_id, CancellationToken cancellation_token = default)
        {
            // The anonymous body serialises to {"destinationId": ...}; like any folder here, the
            // destination may be an id or a well-known name.
            return ClientCall(() => SendAsync<Message>(HttpMethod.Post, MessageUrl(id) + "/move", new { destinationId = destination_folder_id }, cancellation_token), cancellation_token);
        }

        public Task<ClientResult<Message>> MarkMessageAsReadAsync(string id, CancellationToken cancellation_token = default)
        {
            // The PATCH body holds only isRead, so no other property of the message is changed;
            // Graph answers with the updated message.
            return ClientCall(() => SendAsync<Message>(new HttpMethod("PATCH"), MessageUrl(id), new { isRead = true }, cancellation_token), cancellation_token);
        }

        /// <summary>
        /// Deletes the message (Graph moves it to Deleted Items).
        /// </summary>
        public Task<ClientResult<bool>> DeleteMessageAsync(string id, CancellationToken cancellation_token = default)
        {
            // The response is disposed at once because its content isn't used. True comes back
            // only on a successful answer; any failure reaches ClientCall as an error.
            return ClientCall(async () =>
            {
                (await SendAsync(HttpMethod.Delete, MessageUrl(id), cancellation_token).ConfigureAwait(false)).Dispose();
                return true;
            }, cancellation_token);
        }

        /// <summary>
        /// The bytes of a file attachment.
        /// </summary>
        public Task<ClientResult<byte[]>> GetAttachmentContentAsync(string message_id, string attachment_id, CancellationToken cancellation_token = default)
        {
            return ClientCall(async () =>
            {
                // "/$value" answers with the attachment's raw content rather than its JSON
                // description, and all of it is read into memory.
                using var response = await SendAsync(HttpMethod.Get, MessageUrl(message_id) + "/attachments/" + Uri.EscapeDataString(attachment_id) + "/$value", cancellation_token).ConfigureAwait(false);
                return await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
            }, cancellation_token);
        }
    }
}
