/*
 * Defines the Google Drive operations a connector works against: connecting, listing, searching,
 * uploading, downloading, renaming and deleting files and folders. Every operation is asynchronous
 * and returns a DriveClientResult instead of bare Drive File data; the typed form carries a
 * payload when there is one. LogMessage and LogException have the same signatures as the
 * DriveClientLogger and DriveClientExceptionLogger delegates. The settable callback properties
 * hold delegates of those types, so a host can plug in its own log sinks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

using PriraTor.Connectors.Sdk.Core;
using File = Google.Apis.Drive.v3.Data.File;

using Google.Apis.Drive.v3;
using Google.Apis.Drive.v3.Data;
using Google.Apis.Services;
using Google.Apis.Requests;

using PriraTor.Connectors.Sdk.OAuth;

namespace PriraTor.Connectors.Google.Drive.Library {
    public interface IDriveClient {
        DriveClientLogger LoggerCallback { get; set; }
        DriveClientExceptionLogger ExceptionLoggerCallback { get; set; }
        bool RethrowAuthExceptions { get; set; }

        /// <summary>
        /// Read-only, so callers can check the connection state but only the implementation can
        /// change it.
        /// </summary>
        bool IsConnected { get; }

        void LogMessage(LogLevel log_level, string message);
        void LogException(LogLevel log_level, Exception ex, bool log_inner_exceptions = false);

        Task<DriveClientResult> ConnectAsync();
        Task<DriveClientResult<global::Google.Apis.Drive.v3.Data.File>> GetFileAsync(string file_id);
        Task<DriveClientResult<IList<global::Google.Apis.Drive.v3.Data.File>>> GetFilesAsync();
        /// <summary>
        /// parent_folder_id defaults to the literal folder id "root", so leaving it out scopes the
        /// search to that id; the folder and document variants below share this default.
        /// </summary>
        Task<DriveClientResult<IList<global::Google.Apis.Drive.v3.Data.File>>> SearchAsync(string search_term, string parent_folder_id = "root");
        Task<DriveClientResult<IList<global::Google.Apis.Drive.v3.Data.File>>> SearchFoldersAsync(string search_term, string parent_folder_id = "root");
        Task<DriveClientResult<IList<global::Google.Apis.Drive.v3.Data.File>>> SearchDocumentsAsync(string search_term, string parent_folder_id = "root");
        /// <summary>
        /// Omitting folder_id lists the children of the folder whose id is "root".
        /// </summary>
        Task<DriveClientResult<IList<global::Google.Apis.Drive.v3.Data.File>>> GetFolderChildrenAsync(string folder_id = "root");
        Task<DriveClientResult<global::Google.Apis.Drive.v3.Data.File>> UploadFileAsync(string file_path, string upload_folder_id);
        /// <summary>
        /// Unlike the overload above, which takes only a local path, this one also takes
        /// caller-built Drive File metadata to send with the upload.
        /// </summary>
        Task<DriveClientResult<global::Google.Apis.Drive.v3.Data.File>> UploadFileAsync(string file_path, global::Google.Apis.Drive.v3.Data.File file, string upload_folder_id);
        Task<DriveClientResult<global::Google.Apis.Drive.v3.Data.File>> CreateFolderAsync(string name, string parent_folder_id);
        Task<DriveClientResult<global::Google.Apis.Drive.v3.Data.File>> RenameObjectAsync(string new_name, string object_id);
        Task<DriveClientResult<bool>> DirectoryExistsAsync(string directory_id);
        /// <summary>
        /// Overload that takes an already fetched Drive File instead of an id string.
        /// </summary>
        Task<DriveClientResult<bool>> DirectoryExistsAsync(global::Google.Apis.Drive.v3.Data.File folder);
        Task<DriveClientResult<string>> DownloadFileAsync(string file_id, string output_directory, bool delete_server_file);
        /// <summary>
        /// Both wildcard filters are single strings, and file_count_limit is an int. The result
        /// wraps a list of strings rather than Drive File objects.
        /// </summary>
        Task<DriveClientResult<IList<string>>> DownloadFilesAsync(string folder_id, string download_matching_wildcards, string delete_matching_wildcards, string output_directory, bool delete_server_file, int file_count_limit);
        Task<DriveClientResult> DeleteObjectAsync(string file_id);
    }
}
