/*
 * Declares the contract for a Dropbox client: host logging callbacks, the connection state and
 * session, and asynchronous operations for folders and files that each return a ClientResult
 * wrapper rather than a bare value. The upload action creates a client through its connector,
 * blocks on UploadFileAsync with GetAwaiter().GetResult(), and branches on the result's Success
 * before reading Value or ErrorMessage.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Microsoft.Win32;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.OAuth;
using Dropbox.Api;
using Dropbox.Api.Auth;
using Dropbox.Api.Files;
using IOFile = System.IO.File;

namespace PriraTor.Connectors.Dropbox.Library
{
  public delegate void DropboxClientLogger(LogLevel log_level, string message, params object[] args);
  public delegate void DropboxClientExceptionLogger(LogLevel log_level, Exception ex, bool log_inner_exceptions = false);
  /// <summary>
  /// These delegates describe a deferred asynchronous call that yields a ClientResult, with the
  /// generic form also carrying a typed value.
  /// </summary>
  public delegate Task<ClientResult> ParamsAction();
  public delegate Task<ClientResult<T>> ParamsAction<T>();

  public interface IDropboxClient
  {
    /// <summary>
    /// Both callbacks are settable so the host can route client messages and exceptions into its
    /// own logging.
    /// </summary>
    DropboxClientLogger LoggerCallback { get; set; }
    DropboxClientExceptionLogger ExceptionLoggerCallback { get; set; }

    ISession Session { get; }

    bool IsConnected { get; }

    void LogMessage(LogLevel log_level, string message);
    void LogException(LogLevel log_level, Exception ex, bool log_inner_exceptions = false);

    Task<ClientResult> ConnectAsync();

    Task<ClientResult<Metadata>> GetFileAsync(string file_id = null);

    Task<ClientResult<IList<Metadata>>> SearchAsync(
      string search_term, string parent_folder_id = null);

    Task<ClientResult<IList<FolderMetadata>>> SearchFoldersAsync(
      string search_term, string parent_folder_id = null);

    Task<ClientResult<IList<FileMetadata>>> SearchDocumentsAsync(
      string search_term, string parent_folder_id = null);

    Task<ClientResult<IList<Metadata>>> GetFolderChildrenAsync(string folder_id = null);

    /// <summary>
    /// The upload action passes the local document path, a metadata object and the folder Id picked
    /// in its browse window, where the Id is what the browse dialog returned.
    /// </summary>
    Task<ClientResult<FileMetadata>> UploadFileAsync(
      string file_path, Metadata file, string upload_folder_id = null);

    Task<ClientResult<FileMetadata>> UploadFileAsync(
      string file_path, string upload_folder_id = null);

    Task<ClientResult<FolderMetadata>> CreateFolderAsync(
      string name, string parent_folder_id = null);

    /// <summary>
    /// Overloads let a folder be checked either by its Id or by metadata already in hand.
    /// </summary>
    Task<ClientResult<bool>> DirectoryExistsAsync(string directory_id);
    Task<ClientResult<bool>> DirectoryExistsAsync(Metadata folder);

    Task<ClientResult<string>> DownloadFileAsync(string file_id,
      string output_directory, bool delete_server_file);

    Task<ClientResult<IList<string>>> DownloadFilesAsync(string folder_id,
      string download_matching_wildcards, string delete_matching_wildcards, 
      string output_directory, bool delete_server_file, int file_count_limit);

    Task<ClientResult> DeleteObjectAsync(string file_id);
    Task<ClientResult<Metadata>> RenameObjectAsync(string new_name, string object_id);
  }
}
