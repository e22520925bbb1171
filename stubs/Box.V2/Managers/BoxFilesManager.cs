// Stands in for Box.V2.Managers.BoxFilesManager of the Box .NET SDK: upload (multipart, to the upload host), file
// information and download.
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Box.V2.Models;

namespace Box.V2.Managers
{
    public class BoxFilesManager
    {
        readonly BoxClient _client;

        internal BoxFilesManager(BoxClient client)
        {
            _client = client;
        }

        /// <summary>Uploads the stream's content as a new file named and placed by the request.</summary>
        public async Task<BoxFile> UploadAsync(BoxFileRequest fileRequest, Stream stream)
        {
            var content = new MemoryStream();
            // Unlike the SDK's UploadAsync, which by default sets the stream's position to zero
            // before reading it, this stub copies from wherever the stream's position already is.
            await stream.CopyToAsync(content).ConfigureAwait(false);
            var attributes = BoxClient.Write(fileRequest);
            using (var response = await _client.SendAsync(() => new HttpRequestMessage(HttpMethod.Post, new Uri(_client.Config.BoxUploadApiUri, "files/content"))
                   {
                       Content = new MultipartFormDataContent
                       {
                           { new StringContent(attributes, Encoding.UTF8), "attributes" },
                           { new ByteArrayContent(content.ToArray()), "file", fileRequest.Name ?? "file" }
                       }
                   }).ConfigureAwait(false))
            {
                return BoxClient.Read<BoxCollection<BoxFile>>(await response.Content.ReadAsStringAsync().ConfigureAwait(false)).Entries.Single();
            }
        }

        public async Task<BoxFile> GetInformationAsync(string id)
        {
            return await _client.JsonAsync<BoxFile>(HttpMethod.Get, _client.Api("files/" + Uri.EscapeDataString(id))).ConfigureAwait(false);
        }

        /// <summary>The file's content.</summary>
        public async Task<Stream> DownloadAsync(string id)
        {
            using (var response = await _client.SendAsync(() => new HttpRequestMessage(HttpMethod.Get, _client.Api($"files/{Uri.EscapeDataString(id)}/content"))).ConfigureAwait(false))
            {
                return new MemoryStream(await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false));
            }
        }
    }
}
