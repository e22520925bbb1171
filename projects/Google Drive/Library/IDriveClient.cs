/*
 * Declares the Google Drive operations the connector depends on, each returning a task of
 * ClientResult so callers read Success, Value and ErrorMessage. The upload action blocks on
 * UploadFileAsync with GetAwaiter().GetResult() and stores the returned file's Id as the document
 * reference. Logging goes through the two callback properties.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Google.Apis.Drive.v3.Data;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.Google.Drive.Library {
    public interface IDriveClient {
        /// <summary>
        /// Set this to send the client's log output to the host; the delegate takes a level and a
        /// message plus params arguments.
        /// </summary>
        DriveClientLogger LoggerCallback { get; set; }
        DriveClientExceptionLogger ExceptionLoggerCallback { get; set; }

        bool IsConnected { get; }

        void LogMessage(LogLevel log_level, string message);
        void LogException(LogLevel log_level, System.Exception ex, bool log_inner_exceptions = false);

        Task<ClientResult> ConnectAsync();

        Task<ClientResult<global::Google.Apis.Drive.v3.Data.File>> GetFileAsync(string file_id);
        Task<ClientResult<IList<global::Google.Apis.Drive.v3.Data.File>>> GetFilesAsync();
        /// <summary>
        /// When no parent folder id is passed, the search and child-listing methods default to
        /// "root".
        /// </summary>
        Task<ClientResult<IList<global::Google.Apis.Drive.v3.Data.File>>> SearchAsync(string search_term, string parent_folder_id = "root");
        Task<ClientResult<IList<global::Google.Apis.Drive.v3.Data.File>>> SearchFoldersAsync(string search_term, string parent_folder_id = "root");
        Task<ClientResult<IList<global::Google.Apis.Drive.v3.Data.File>>> SearchDocumentsAsync(string search_term, string parent_folder_id = "root");
        Task<ClientResult<IList<global::Google.Apis.Drive.v3.Data.File>>> GetFolderChildrenAsync(string folder_id = "root");

        Task<ClientResult<global::Google.Apis.Drive.v3.Data.File>> UploadFileAsync(string file_path, string upload_folder_id);
        /// <summary>
        /// The upload action calls this overload with a File carrying the Name and custom
        /// Properties from the upload fields, plus the folder id from the Folder field, which is
        /// DriveConstants.DEFAULT_ID when left empty.
        /// </summary>
        Task<ClientResult<global::Google.Apis.Drive.v3.Data.File>> UploadFileAsync(string file_path, global::Google.Apis.Drive.v3.Data.File file, string upload_folder_id);
        Task<ClientResult<global::Google.Apis.Drive.v3.Data.File>> CreateFolderAsync(string name, string parent_folder_id);
        Task<ClientResult<global::Google.Apis.Drive.v3.Data.File>> RenameObjectAsync(string new_name, string object_id);

        Task<ClientResult<bool>> DirectoryExistsAsync(string directory_id);
        Task<ClientResult<bool>> DirectoryExistsAsync(global::Google.Apis.Drive.v3.Data.File folder);

        Task<ClientResult<string>> DownloadFileAsync(string file_id, string output_directory, bool delete_server_file);
        Task<ClientResult<IList<string>>> DownloadFilesAsync(
            string folder_id,
            string download_matching_wildcards,
            string delete_matching_wildcards,
            string output_directory,
            bool delete_server_file,
            int file_count_limit
        );

        Task<ClientResult> DeleteObjectAsync(string file_id);
    }
}
