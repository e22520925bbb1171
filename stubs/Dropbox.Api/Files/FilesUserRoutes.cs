// Stands in for Dropbox.Api.Files.FilesUserRoutes of the Dropbox .NET SDK: the files routes of the API v2 the Dropbox
// connector calls, with the SDK's names and argument order.
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Dropbox.Api.Stone;
using Newtonsoft.Json.Linq;

namespace Dropbox.Api.Files
{
    public sealed class FilesUserRoutes
    {
        readonly DropboxClient _client;

        internal FilesUserRoutes(DropboxClient client)
        {
            _client = client;
        }

        /// <summary>A file or folder by path or id ("id:..."); the root has no metadata.</summary>
        public async Task<Metadata> GetMetadataAsync(string path)
        {
            return Metadata.FromJson(await _client.RpcAsync("files/get_metadata", new { path }).ConfigureAwait(false));
        }

        /// <summary>The first page of a folder's entries ("" is the root); limit caps the page.</summary>
        public async Task<ListFolderResult> ListFolderAsync(string path, uint? limit = null)
        {
            return new ListFolderResult(await _client.RpcAsync("files/list_folder", new { path, limit }).ConfigureAwait(false));
        }

        public async Task<ListFolderResult> ListFolderContinueAsync(string cursor)
        {
            return new ListFolderResult(await _client.RpcAsync("files/list_folder/continue", new { cursor }).ConfigureAwait(false));
        }

        public async Task<SearchV2Result> SearchV2Async(string query, SearchOptions options = null)
        {
            var arg = new { query, options = options == null ? null : new { path = options.Path, max_results = options.MaxResults } };
            var json = await _client.RpcAsync("files/search_v2", arg).ConfigureAwait(false);
            return new SearchV2Result(json["matches"].Select(match => new SearchMatchV2(new MetadataV2.Metadata(Metadata.FromJson((JObject)match["metadata"]["metadata"])))).ToList());
        }

        public async Task<CreateFolderResult> CreateFolderV2Async(string path)
        {
            return new CreateFolderResult((FolderMetadata)Metadata.FromJson((JObject)(await _client.RpcAsync("files/create_folder_v2", new { path }).ConfigureAwait(false))["metadata"]));
        }

        public async Task<DeleteResult> DeleteV2Async(string path)
        {
            return new DeleteResult(Metadata.FromJson((JObject)(await _client.RpcAsync("files/delete_v2", new { path }).ConfigureAwait(false))["metadata"]));
        }

        public async Task<RelocationResult> MoveV2Async(string fromPath, string toPath)
        {
            var arg = new { from_path = fromPath, to_path = toPath };
            return new RelocationResult(Metadata.FromJson((JObject)(await _client.RpcAsync("files/move_v2", arg).ConfigureAwait(false))["metadata"]));
        }

        /// <summary>Writes body as the file at path; autorename gives it a free name when the path is taken.</summary>
        public async Task<FileMetadata> UploadAsync(string path, bool autorename = false, Stream body = null)
        {
            var content = new StreamContent(body ?? Stream.Null);
            content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/octet-stream");
            using (var response = await _client.ContentAsync("files/upload", new { path, mode = "add", autorename }, content).ConfigureAwait(false))
            {
                return (FileMetadata)Metadata.FromJson(JObject.Parse(await response.Content.ReadAsStringAsync().ConfigureAwait(false)));
            }
        }

        /// <summary>The file's metadata (from the Dropbox-API-Result header) and its content.</summary>
        public async Task<IDownloadResponse<FileMetadata>> DownloadAsync(string path)
        {
            var response = await _client.ContentAsync("files/download", new { path }, new ByteArrayContent(new byte[0])).ConfigureAwait(false);
            var metadata = (FileMetadata)Metadata.FromJson(JObject.Parse(response.Headers.GetValues("Dropbox-API-Result").First()));
            return new DownloadResponse<FileMetadata>(metadata, response);
        }
    }
}
