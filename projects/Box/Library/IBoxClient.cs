using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Box.V2.Models;

namespace PriraTor.Connectors.Box.Library
{
    /// <summary>
    /// The Box calls of the connector's actions; every failure comes back as a result.
    /// </summary>
    internal interface IBoxClient
    {
        Task<ClientResult> ConnectAsync();

        Task<ClientResult<BoxFolder>> GetFolderAsync(string folder_id);

        Task<ClientResult<bool>> DirectoryExistsAsync(string folder_id);

        Task<ClientResult<List<BoxItem>>> GetFolderChildrenAsync(string folder_id);

        Task<ClientResult<BoxFolder>> CreateFolderAsync(string name, string parent_folder_id);

        Task<ClientResult<BoxFile>> GetFileAsync(string file_id);

        Task<ClientResult<Stream>> DownloadFileAsync(string file_id);

        /// <summary>
        /// Uploads the file into the request's parent folder (else upload_folder_id, else the root) under the request's
        /// name (else the file's), then applies the enterprise template metadata_type with the metadata values.
        /// </summary>
        Task<ClientResult<BoxFile>> UploadFileAsync(string file_path, BoxFileRequest file_request, string upload_folder_id, string metadata_type, Dictionary<string, object> metadata);

        Task<ClientResult<List<BoxMetadataTemplate>>> GetEnterpriseMetadataTemplatesAsync(CancellationToken cancellation_token = default);

        Task<ClientResult<BoxMetadataTemplate>> GetEnterpriseMetadataTemplateAsync(string template_key, CancellationToken cancellation_token = default);
    }
}
