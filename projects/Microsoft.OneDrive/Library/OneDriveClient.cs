using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PriraTor.Connectors.Microsoft.OneDrive.Common;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Integrations.Authentication.OAuth2;
using DriveItem = Microsoft.Graph.DriveItem;

namespace PriraTor.Connectors.Microsoft.OneDrive.Library
{
    /// <summary>
    /// OneDrive files through the Microsoft Graph drive API, with the access token of the runtime's OAuth 2 handler. An
    /// item is named by its id (none: the drive's root), its drive's id and its user's id (neither: the signed-in user's
    /// own drive). Every failure becomes a result with Graph's error message.
    /// </summary>
    internal class OneDriveClient
    {
        private static readonly HttpClient Http = new HttpClient();

        private readonly IContext _context;
        private readonly IOAuth2AuthenticationHandler _authentication;

        public OneDriveClient(IContext context, IOAuth2AuthenticationHandler authentication)
        {
            _context = context;
            _authentication = authentication;
        }

        /// <summary>
        /// Graph's address; the environment variable ONEDRIVE_GRAPH_URL, when set, takes its place (a stand-in server).
        /// </summary>
        private static string GraphUrl => (Environment.GetEnvironmentVariable("ONEDRIVE_GRAPH_URL")?.TrimEnd('/') ?? "https://graph.microsoft.com") + "/v1.0";

        private static string ItemUrl(string item_id, string drive_id, string user_id)
        {
            var drive = drive_id != null ? "/drives/" + Uri.EscapeDataString(drive_id) : user_id != null ? "/users/" + Uri.EscapeDataString(user_id) + "/drive" : "/me/drive";
            return GraphUrl + drive + (item_id == null ? "/root" : "/items/" + Uri.EscapeDataString(item_id));
        }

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
                _context.Logger.LogWarning(ex, ex.Message);
                return new ClientResult<T> { ErrorMessage = ex.Message };
            }
        }

        /// <summary>
        /// Sends the request with the access token; an answer that is no success throws with Graph's error message.
        /// </summary>
        private async Task<HttpResponseMessage> SendAsync(HttpMethod method, string url, CancellationToken cancellation_token, HttpContent content = null)
        {
            var token = await _authentication.GetOrRenewTokenAsync(cancellation_token).ConfigureAwait(false);
            if (string.IsNullOrEmpty(token?.AccessToken))
                throw new Exception("Microsoft OneDrive sign-in failed: " + (token?.ErrorDescription ?? token?.ErrorCode));

            var request = new HttpRequestMessage(method, url) { Content = content };
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token.AccessToken);
            _context.Logger.LogDebug($"{method} {url}");
            var response = await Http.SendAsync(request, cancellation_token).ConfigureAwait(false);
            if (response.IsSuccessStatusCode)
                return response;

            var text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            response.Dispose();
            throw new Exception(text.StartsWith("{") ? (string)JObject.Parse(text)["error"]?["message"] : $"{(int)response.StatusCode} {response.ReasonPhrase}");
        }

        private async Task<T> GetAsync<T>(string url, CancellationToken cancellation_token)
        {
            using (var response = await SendAsync(HttpMethod.Get, url, cancellation_token).ConfigureAwait(false))
                return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
        }

        private async Task<DriveItem> PutContentAsync(string url, string file_path, CancellationToken cancellation_token)
        {
            using (var file = System.IO.File.OpenRead(file_path))
            using (var response = await SendAsync(HttpMethod.Put, url, cancellation_token, new StreamContent(file)).ConfigureAwait(false))
                return JsonConvert.DeserializeObject<DriveItem>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
        }

        /// <summary>
        /// The item's children, page after page.
        /// </summary>
        private async Task<List<DriveItem>> ChildrenAsync(string item_id, string drive_id, string user_id, CancellationToken cancellation_token)
        {
            var children = new List<DriveItem>();
            for (var url = ItemUrl(item_id, drive_id, user_id) + "/children"; url != null; )
            {
                var page = await GetAsync<JObject>(url, cancellation_token).ConfigureAwait(false);
                children.AddRange(page["value"].ToObject<List<DriveItem>>());
                url = (string)page["@odata.nextLink"];
            }
            return children;
        }

        /// <summary>
        /// Saves the file into the folder under its OneDrive name (made a valid, free file name there), then deletes it
        /// from OneDrive when asked; the saved file's path.
        /// </summary>
        private async Task<string> SaveAsync(DriveItem item, string drive_id, string user_id, string target_folder, bool delete, CancellationToken cancellation_token)
        {
            var url = ItemUrl(item.Id, drive_id, user_id);
            var name = FileSystemUtil.ReplaceInvalidFilenameChars(item.Name, "_", _context, PriraTor.Connectors.Sdk.Core.LogLevel.Debug);
            var path = FileSystemUtil.GenerateVersionedFilePath(Path.Combine(target_folder, name));
            using (var response = await SendAsync(HttpMethod.Get, url + "/content", cancellation_token).ConfigureAwait(false))
            using (var output = System.IO.File.Create(path))
                await response.Content.CopyToAsync(output).ConfigureAwait(false);

            if (delete)
                (await SendAsync(HttpMethod.Delete, url, cancellation_token).ConfigureAwait(false)).Dispose();
            return path;
        }

        public Task<ClientResult<List<DriveItem>>> GetChildrenAsync(string item_id, string drive_id, string user_id, CancellationToken cancellation_token = default)
        {
            return ClientCall(() => ChildrenAsync(item_id, drive_id, user_id, cancellation_token), cancellation_token);
        }

        /// <summary>
        /// The item of a serialised id (IdHandler).
        /// </summary>
        public Task<ClientResult<DriveItem>> GetFileAsync(string id, CancellationToken cancellation_token = default)
        {
            var item = IdHandler.Deserialise(id);
            return ClientCall(() => GetAsync<DriveItem>(ItemUrl(item?.ItemId, item?.DriveId, item?.UserId), cancellation_token), cancellation_token);
        }

        /// <summary>
        /// Uploads the file into the folder as a new file of its own name (numbered by OneDrive when the name is taken).
        /// </summary>
        public Task<ClientResult<DriveItem>> UploadFileAsync(string file_path, string folder_id, string drive_id, string user_id, CancellationToken cancellation_token = default)
        {
            var url = ItemUrl(folder_id, drive_id, user_id) + ":/" + Uri.EscapeDataString(Path.GetFileName(file_path)) + ":/content?@microsoft.graph.conflictBehavior=rename";
            return ClientCall(() => PutContentAsync(url, file_path, cancellation_token), cancellation_token);
        }

        /// <summary>
        /// Replaces the file's content with the file's (progress, when given, is told the bytes sent).
        /// </summary>
        public Task<ClientResult<DriveItem>> ReplaceFileAsync(string file_path, string item_id, IProgress<long> progress, string drive_id, string user_id, CancellationToken cancellation_token = default)
        {
            return ClientCall(async () =>
            {
                var item = await PutContentAsync(ItemUrl(item_id, drive_id, user_id) + "/content", file_path, cancellation_token).ConfigureAwait(false);
                progress?.Report(new System.IO.FileInfo(file_path).Length);
                return item;
            }, cancellation_token);
        }

        public Task<ClientResult<string>> DownloadFileAsync(string item_id, string target_folder, bool delete_on_download, string drive_id, string user_id, CancellationToken cancellation_token = default)
        {
            return ClientCall(async () => await SaveAsync(await GetAsync<DriveItem>(ItemUrl(item_id, drive_id, user_id), cancellation_token).ConfigureAwait(false),
                drive_id, user_id, target_folder, delete_on_download, cancellation_token).ConfigureAwait(false), cancellation_token);
        }

        /// <summary>
        /// Downloads the folder's files whose names match one of the import wildcards ("|"-separated; none: every file),
        /// at most file_count_limit of them (0: no limit), deleting each from OneDrive when asked; then deletes the
        /// folder's other files that match one of the delete wildcards. The saved files' paths.
        /// </summary>
        public Task<ClientResult<List<string>>> DownloadFilesAsync(string folder_id, string files_to_import, string files_to_delete, string target_folder,
            bool delete_on_download, int file_count_limit, string drive_id, string user_id, CancellationToken cancellation_token = default)
        {
            return ClientCall(async () =>
            {
                var files = (await ChildrenAsync(folder_id, drive_id, user_id, cancellation_token).ConfigureAwait(false)).Where(x => x.Folder == null).ToList();
                var import_patterns = Patterns(files_to_import);
                var to_download = files.Where(x => import_patterns.Count == 0 || import_patterns.Any(p => p.IsMatch(x.Name)))
                    .Take(file_count_limit > 0 ? file_count_limit : int.MaxValue).ToList();

                var paths = new List<string>();
                foreach (var file in to_download)
                    paths.Add(await SaveAsync(file, drive_id, user_id, target_folder, delete_on_download, cancellation_token).ConfigureAwait(false));

                var delete_patterns = Patterns(files_to_delete);
                foreach (var file in files.Where(x => delete_patterns.Any(p => p.IsMatch(x.Name)) && !(delete_on_download && to_download.Contains(x))))
                    (await SendAsync(HttpMethod.Delete, ItemUrl(file.Id, drive_id, user_id), cancellation_token).ConfigureAwait(false)).Dispose();
                return paths;
            }, cancellation_token);
        }

        private static List<WildcardPattern> Patterns(string wildcards)
        {
            return (wildcards ?? "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).Select(x => new WildcardPattern(x.Trim())).ToList();
        }
    }
}
