using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.OAuth;

using Google.Apis.Drive.v3;
using Google.Apis.Drive.v3.Data;
using Google.Apis.Services;
using Google.Apis.Upload;
using File = Google.Apis.Drive.v3.Data.File;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace PriraTor.Connectors.Google.Drive.Library
{
    /// <summary>
    /// Drive client class that provides an interface between PriraTor and Google's Drive API.
    /// </summary>
    public partial class DriveClient : IDriveClient
    {
        #region Properties

        ILogger _logger;

        UserCredential _credential;
        DriveService _service;

        DriveClientLogger _loggerCallback;
        DriveClientExceptionLogger _exceptionLoggerCallback;

        /// <summary>
        /// If false, all errors connecting or reconnecting will result in an
        /// error response from subsequent calls. If you are seeing the same
        /// errors, check the exception log for invalid token exceptions - this
        /// indicates that the refresh token no longer works, and the connection
        /// will need to be re-authorized.
        /// </summary>
        public bool RethrowAuthExceptions { get; set; }

        /// <summary>
        /// Get the OAuth session, for confirming authentication details.
        /// </summary>
        public ISession Session { get; private set; }

        /// <summary>
        /// Folder lookups never request size, so Size stays null on results fetched with these
        /// fields.
        /// </summary>
        static readonly string FOLDER_FIELDS = "id, name, mimeType, modifiedTime, owners, parents";
        /// <summary>
        /// Adds size to the folder field set. It is used wherever documents may be returned.
        /// </summary>
        static readonly string DOCUMENT_FIELDS = "id, name, mimeType, modifiedTime, owners, size, parents";

        /// <summary>
        /// Escape a value for use inside a quoted Google Drive query string.
        /// </summary>
        static string EscapeQueryValue(string value)
        {
            // Backslashes must be doubled before quotes are escaped. Otherwise the backslash added
            // in front of a quote would itself be doubled, and the quote would end the literal.
            // Example: O'Neil\x becomes O\'Neil\\x. Null is treated as an empty string.
            return (value ?? "").Replace("\\", "\\\\").Replace("'", "\\'");
        }

        /// <summary>
        /// Optional logging callback.
        /// </summary>
        public DriveClientLogger LoggerCallback { 
            get
            {
                return _loggerCallback;
            }

            set
            {
                _loggerCallback = value;
            }
        }

        /// <summary>
        /// Optional exception logging callback.
        /// </summary>
        public DriveClientExceptionLogger ExceptionLoggerCallback
        {
            get
            {
                return _exceptionLoggerCallback;
            }

            set
            {
                _exceptionLoggerCallback = value;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// True once ConnectAsync has created the service. Every other call dereferences _service
        /// and fails with a null reference before that.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                return _service != null;
            }
        }

        /// <summary>
        /// Drive client constructor.
        /// </summary>
        /// <param name="logger">Logger object.</param>
        /// <param name="session">Authenticated session.</param>
        public DriveClient(ILogger logger, ISession session, bool rethrow_auth_exceptions = false)
        {
            _logger = logger;
            _loggerCallback = new DriveClientLogger(logger.LogDebugMessage);
            _exceptionLoggerCallback = new DriveClientExceptionLogger(logger.LogException);

            Session = session;
            RethrowAuthExceptions = rethrow_auth_exceptions;
        }

        #endregion

        #region Log Methods
        /// <summary>
        /// Log a message to the declared log callback, if it exists.
        /// </summary>
        /// <param name="log_level">Message log level.</param>
        /// <param name="message">Message body.</param>
        public void LogMessage(LogLevel log_level, string message)
        {
            _loggerCallback?.Invoke(log_level, message);
        }

        /// <summary>
        /// Log an exception to the declared log callback, if it exists.
        /// </summary>
        /// <param name="log_level">Exception log level.</param>
        /// <param name="ex">Exception object.</param>
        /// <param name="log_inner_exceptions">True if inner exceptions are to be logged.</param>
        public void LogException(LogLevel log_level, Exception ex, bool log_inner_exceptions = false)
        {
            _exceptionLoggerCallback?.Invoke(log_level, ex, log_inner_exceptions);
        }
        #endregion

        #region Command wrappers

        /// <summary>
        /// Runs a client operation and turns failures into an error result instead of an exception.
        /// An AggregateException is flattened so the logged message is the first real inner cause.
        /// A DriveClientException is rethrown only when RethrowAuthExceptions is set; otherwise the
        /// whole operation runs a second time. Any exception from that second run is logged and
        /// returned as an error result.
        /// </summary>
        async Task<DriveClientResult<TResult>> ClientCall<TResult>(ParamsAction<TResult> func)
        {
            try
            {
                return await func().ConfigureAwait(false);
            }
            catch (AggregateException ex)
            {
                Exception inner_ex = ex.Flatten().InnerException;
                LogException(LogLevel.ERROR, inner_ex, true);

                return DriveClientResult<TResult>.Error(inner_ex.Message);
            }
            catch (DriveClientException ex)
            {
                if (RethrowAuthExceptions)
                {
                    // "throw ex" resets the stack trace to this line.
                    throw ex;
                }

                // The operation is retried exactly once. Work it already finished, such as an
                // upload or a created folder, runs again.
                try
                {
                    return await func().ConfigureAwait(false);
                }
                catch (Exception retry_ex)
                {
                    LogException(LogLevel.ERROR, retry_ex, true);
                    return DriveClientResult<TResult>.Error(retry_ex.Message);
                }
            }
            catch (Exception ex)
            {
                LogException(LogLevel.ERROR, ex, true);
                return DriveClientResult<TResult>.Error(ex.Message);
            }
        }

        /// <summary>
        /// Same wrapping as the generic overload, for operations that return no value. A
        /// DriveClientException also leads to a single retry here.
        /// </summary>
        async Task<DriveClientResult> ClientCall(ParamsAction func)
        {
            try
            {
                return await func().ConfigureAwait(false);
            }
            catch (AggregateException ex)
            {
                Exception inner_ex = ex.Flatten().InnerException;
                LogException(LogLevel.ERROR, inner_ex, true);

                return DriveClientResult.Error(inner_ex.Message);
            }
            catch (DriveClientException ex)
            {
                if (RethrowAuthExceptions)
                {
                    throw ex;
                }

                // Only one retry is made, and an exception from it becomes an error result.
                try
                {
                    return await func().ConfigureAwait(false);
                }
                catch (Exception retry_ex)
                {
                    LogException(LogLevel.ERROR, retry_ex, true);
                    return DriveClientResult.Error(retry_ex.Message);
                }
            }
            catch (Exception ex)
            {
                LogException(LogLevel.ERROR, ex, true);
                return DriveClientResult.Error(ex.Message);
            }
        }

        #endregion

        #region Storage Methods

        /// <summary>
        /// Authenticate with Google Drive and create the Drive service.
        /// </summary>
        /// <returns>Task.</returns>
        public Task<DriveClientResult> ConnectAsync()
        {
            return ClientCall(async () =>
            {
                // Each connect replaces the credential and service, so earlier settings are not
                // kept.
                _credential = new UserCredential(Session, RethrowAuthExceptions);
                _service = new DriveService(new BaseClientService.Initializer()
                {
                    HttpClientInitializer = _credential,
                    ApplicationName = "PriraTor Google Drive Connector",
                });

                LogMessage(LogLevel.DEBUG, "Attempting to connect to Google Drive");

                // _service has just been assigned a new instance, so this branch always succeeds
                // and the error below is never reached.
                if (_service != null)
                {
                    return DriveClientResult.Ok();
                }

                return DriveClientResult.Error("Not connected");
            });
        }

        #region Get Methods

        /// <summary>
        /// Get the specified file or directory.
        /// </summary>
        /// <param name="file_id">Google Drive file ID.</param>
        /// <returns>Task.</returns>
        public Task<DriveClientResult<File>> GetFileAsync(string file_id)
        {
            return ClientCall(async () =>
            {
                FilesResource.GetRequest request = _service.Files.Get(file_id);
                request.Fields = DOCUMENT_FIELDS;

                File file = await request.ExecuteAsync().ConfigureAwait(false);
                return DriveClientResult<File>.Ok(file);
            });
        }

        /// <summary>
        /// Retrieve visible files (first 10 only for performance).
        /// </summary>
        /// <returns>Task.</returns>
        public Task<DriveClientResult<IList<File>>> GetFilesAsync()
        {
            return ClientCall(async () =>
            {
                FilesResource.ListRequest request = _service.Files.List();

                // Only get requested attributes as this has a performance cost
                request.PageSize = 10;
                // Only the first page of results is returned. nextPageToken is requested but never
                // followed.
                request.Fields = "nextPageToken, files(" + FOLDER_FIELDS + ")";
                request.Spaces = "drive";

                FileList files = await request.ExecuteAsync().ConfigureAwait(false);

                return DriveClientResult<IList<File>>.Ok(files.Files);
            });
        }

        /// <summary>
        /// Search Google Drive folder for all folders and documents (first 10 only for performance).
        /// </summary>
        /// <param name="search_term">Search parameters for request.</param>
        /// <returns>Task.</returns>
        public Task<DriveClientResult<IList<File>>> SearchAsync(string search_term, string parent_folder_id = "root")
        {
            return ClientCall(async () =>
            {
                LogMessage(LogLevel.DEBUG, "Searching Google Drive folder '" + parent_folder_id + "' for folders and/or documents with names matching '" + search_term + "'");

                FilesResource.ListRequest request = _service.Files.List();

                // Only get requested attributes as this has a performance cost
                request.PageSize = 10;
                request.Fields = "nextPageToken, files(" + DOCUMENT_FIELDS + ")";
                request.Spaces = "drive";
                // Both values are escaped because they sit inside single-quoted literals of the
                // Drive query syntax.
                request.Q = "name contains '" + EscapeQueryValue(search_term) + "' and '" + EscapeQueryValue(parent_folder_id) + "' in parents";

                FileList files = await request.ExecuteAsync().ConfigureAwait(false);

                return DriveClientResult<IList<File>>.Ok(files.Files);
            });
        }

        /// <summary>
        /// Search Google Drive folder for all folders (first 10 only for performance).
        /// </summary>
        /// <param name="search_term">Search parameters for request.</param>
        /// <returns>Task.</returns>
        public Task<DriveClientResult<IList<File>>> SearchFoldersAsync(string search_term, string parent_folder_id = "root")
        {
            return ClientCall(async () =>
            {
                LogMessage(LogLevel.DEBUG, "Searching Google Drive folder '" + parent_folder_id + "' for folders with names matching '" + search_term + "'");

                FilesResource.ListRequest request = _service.Files.List();

                // Only get requested attributes as this has a performance cost
                request.PageSize = 10;
                request.Fields = "nextPageToken, files(" + FOLDER_FIELDS + ")";
                request.Spaces = "drive";
                // Matching on the Drive folder MIME type limits the results to folders.
                request.Q = "name contains '" + EscapeQueryValue(search_term) + "' and '" + EscapeQueryValue(parent_folder_id) + "' in parents and mimeType = '" + DriveConstants.FOLDER_MIMETYPE + "'";

                FileList files = await request.ExecuteAsync().ConfigureAwait(false);

                return DriveClientResult<IList<File>>.Ok(files.Files);
            });
        }

        /// <summary>
        /// Search Google Drive folder for all documents (first 10 only for performance).
        /// </summary>
        /// <param name="search_term">Search parameters for request.</param>
        /// <returns>Task.</returns>
        public Task<DriveClientResult<IList<File>>> SearchDocumentsAsync(string search_term, string parent_folder_id = "root")
        {
            return ClientCall(async () =>
            {
                LogMessage(LogLevel.DEBUG, "Searching Google Drive folder '" + parent_folder_id + "' for documents with names matching '" + search_term + "'");

                FilesResource.ListRequest request = _service.Files.List();

                // Only get requested attributes as this has a performance cost
                request.PageSize = 10;
                request.Fields = "nextPageToken, files(" + DOCUMENT_FIELDS + ")";
                request.Spaces = "drive";
                // The negated MIME type check keeps every non-folder item, whatever its type.
                request.Q = "name contains '" + EscapeQueryValue(search_term) + "' and '" + EscapeQueryValue(parent_folder_id) + "' in parents and mimeType != '" + DriveConstants.FOLDER_MIMETYPE + "'";

                FileList files = await request.ExecuteAsync().ConfigureAwait(false);

                return DriveClientResult<IList<File>>.Ok(files.Files);
            });
        }

        /// <summary>
        /// Get a Google Drive folder's children (first 10 only for performance).
        /// Google Drive API does not provide a delimiter, so "children" includes
        /// both folders and documents.
        /// </summary>
        /// <param name="folder_id">Google Drive folder ID.</param>
        /// <returns>Task.</returns>
        public Task<DriveClientResult<IList<File>>> GetFolderChildrenAsync(string folder_id = "root")
        {
            return ClientCall(async () =>
            {
                LogMessage(LogLevel.DEBUG, "Querying Google Drive files and directories");
                FilesResource.ListRequest request = _service.Files.List();

                // Only get requested attributes as this has a performance cost
                request.PageSize = 10;
                request.Fields = "nextPageToken, files(" + DOCUMENT_FIELDS + ")";
                request.Spaces = "drive";
                // Lists direct children only, so files in subfolders are not included.
                request.Q = "'" + EscapeQueryValue(folder_id) + "' in parents";

                FileList files = await request.ExecuteAsync().ConfigureAwait(false);

                return DriveClientResult<IList<File>>.Ok(files.Files);
            });
        }

        #endregion

        #region Upload

        /// <summary>
        /// Upload a file to the specified directory. Content-type is
        /// derived from the file extension.
        /// </summary>
        /// <param name="file_path">Full path to a locally stored file.</param>
        /// <param name="file">The file information. Null to create.</param>
        /// <param name="upload_folder_id">Google Drive folder ID.</param>
        /// <returns>DriveClientResult object.</returns>
        public Task<DriveClientResult<File>> UploadFileAsync(string file_path, File file, string upload_folder_id)
        {
            return ClientCall(async () =>
            {
                FilesResource.GetRequest request = _service.Files.Get(upload_folder_id);
                request.Fields = FOLDER_FIELDS;
                File folder = await request.ExecuteAsync().ConfigureAwait(false);

                // The folder is first fetched with folder fields so its MIME type can confirm it
                // is a directory before any upload starts.
                if ((await DirectoryExistsAsync(folder).ConfigureAwait(false)).Value)
                {
                    LogMessage(LogLevel.DEBUG, "Attempting to upload document to folder " + upload_folder_id);

                    // The extension is dropped from the stored name. It only selects the MIME
                    // type.
                    string filename = System.IO.Path.GetFileNameWithoutExtension(file_path);
                    string ext = System.IO.Path.GetExtension(file_path);

                    File file_meta;

                    if (file == null)
                    {
                        file_meta = new File()
                        {
                            Name = filename,
                            MimeType = MimeUtil.GetMimeTypeFromExtension(ext),
                            Parents = new List<string> { upload_folder_id }
                        };
                    }
                    else
                    {
                        // The caller's File object is changed in place. Its MIME type and parents
                        // are overwritten, and its name is kept if it was already set.
                        file_meta = file;
                        file_meta.Name = file_meta.Name ?? filename;
                        file_meta.MimeType = MimeUtil.GetMimeTypeFromExtension(ext);
                        file_meta.Parents = new List<string> { upload_folder_id };
                    }


                    var success = false;

                    // Opened read-only. A missing path throws inside the wrapper and becomes an
                    // error result, unless the retry path is taken.
                    using (var stream = new System.IO.FileStream(file_path, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                    {
                        FilesResource.CreateMediaUpload up = _service.Files.Create(file_meta, stream, file_meta.MimeType);
                        up.Fields = DOCUMENT_FIELDS;

                        // This blocks the thread on the upload instead of awaiting it.
                        IUploadProgress result = up.UploadAsync().GetAwaiter().GetResult();
                        // ResponseBody is read before the status check, so on failure it may hold
                        // nothing useful. Only the status decides the result.
                        file_meta = up.ResponseBody;

                        success = result.Status == UploadStatus.Completed;
                    }

                    if (success)
                    {
                        LogMessage(LogLevel.DEBUG, "Upload file completed");
                        return DriveClientResult<File>.Ok(file_meta);
                    }
                    else
                    {
                        LogMessage(LogLevel.ERROR, "Upload file failed");
                        return DriveClientResult<File>.Error("Upload file failed");
                    }
                }
                else
                {
                    LogMessage(LogLevel.ERROR, "Upload folder id (" + upload_folder_id + ") is not valid");
                    return DriveClientResult<File>.Error("Upload folder id (" + upload_folder_id + ") is not valid");
                }
            });
        }
        public Task<DriveClientResult<File>> UploadFileAsync(string file_path, string upload_folder_id)
        {
            return UploadFileAsync(file_path, null, upload_folder_id);
        }


        /// <summary>
        /// Create a new folder in a specified Google Drive folder.
        /// Does not create a new folder if a folder already exists
        /// with the specified name.
        /// </summary>
        /// <param name="name">Name of new folder.</param>
        /// <param name="parent_folder_id">Parent Google Drive folder ID.</param>
        /// <returns>DriveClientResult object.</returns>
        public Task<DriveClientResult<File>> CreateFolderAsync(string name, string parent_folder_id)
        {
            return ClientCall(async () =>
            {
                FilesResource.GetRequest request = _service.Files.Get(parent_folder_id);
                request.Fields = FOLDER_FIELDS;
                File parent_folder = await request.ExecuteAsync().ConfigureAwait(false);

                if ((await DirectoryExistsAsync(parent_folder).ConfigureAwait(false)).Value)
                {
                    LogMessage(LogLevel.DEBUG, "Attempting to create folder in folder " + parent_folder_id);

                    var file = new File()
                    {
                        Name = name,
                        MimeType = DriveConstants.FOLDER_MIMETYPE,
                        Parents = new List<string> { parent_folder_id }
                    };

                    // Nothing checks for an existing folder with the same name. Drive allows
                    // duplicate names, so each call creates a new folder.
                    FilesResource.CreateRequest request_create = _service.Files.Create(file);
                    request_create.Fields = FOLDER_FIELDS;
                    file = await request_create.ExecuteAsync().ConfigureAwait(false);

                    if (file != null)
                    {
                        LogMessage(LogLevel.DEBUG, "Create folder completed");
                        return DriveClientResult<File>.Ok(file);
                    }
                    else
                    {
                        LogMessage(LogLevel.ERROR, "Create folder failed");
                        return DriveClientResult<File>.Error("Create folder failed");
                    }
                }
                else
                {
                    LogMessage(LogLevel.ERROR, "Parent folder id (" + parent_folder_id + ") is not valid");
                    return DriveClientResult<File>.Error("Parent folder id (" + parent_folder_id + ") is not valid");
                }
            });
        }
        #endregion

        #region Delete

        async Task<bool> FileIsInUse(string file_id)
        {
            // This fetch requests document fields, and the check depends on modifiedTime being
            // present in the response.
            FilesResource.GetRequest request = _service.Files.Get(file_id);
            request.Fields = DOCUMENT_FIELDS;
            File file = await request.ExecuteAsync().ConfigureAwait(false);
            return await FileIsInUse(file).ConfigureAwait(false);
        }

        /// <summary>
        /// Since we can't get a file's readonly unless we're in Windows + the volume
        /// is NTFS, we need to determine if the file is in use another way. For the
        /// moment we're just going to see when it was last modified; if it was last
        /// modified in the past 30 seconds, we're skipping it.
        /// </summary>
        async Task<bool> FileIsInUse(File file)
        {
            // The 30 seconds are measured against local DateTime.Now. A file with no modification
            // time never counts as in use. Example: modified 10 seconds ago means it is skipped;
            // modified 31 seconds ago means it is deleted.
            return file.ModifiedTime != null && file.ModifiedTime.Value > DateTime.Now.AddSeconds(-30);
        }

        /// <summary>
        /// Checks if the provided ID refers to an existing directory.
        /// </summary>
        /// <param name="directory_id">Google Drive folder ID.</param>
        /// <returns>True if exists, false otherwise.</returns>
        public Task<DriveClientResult<bool>> DirectoryExistsAsync(string directory_id)
        {
            return ClientCall(async () =>
            {
                File directory = await _service.Files.Get(directory_id).ExecuteAsync().ConfigureAwait(false);
                return await DirectoryExistsAsync(directory).ConfigureAwait(false);
            });
        }

        /// <summary>
        /// Checks if the provided object exists and is a directory.
        /// </summary>
        /// <param name="folder">Google Drive folder object.</param>
        /// <returns>True if exists, false otherwise.</returns>
        public Task<DriveClientResult<bool>> DirectoryExistsAsync(File folder)
        {
            return ClientCall(async () =>
            {
                if (folder != null)
                {
                    return DriveClientResult<bool>.Ok(folder.MimeType == DriveConstants.FOLDER_MIMETYPE);
                }
                else
                {
                    return DriveClientResult<bool>.Ok(false);
                }
            });
        }

        /// <summary>
        /// Checks if the provided object is a folder or directory.
        /// </summary>
        /// <param name="folder">Google Drive folder object.</param>
        /// <returns>True if is a directory, false otherwise.</returns>
        public static bool IsDirectory(File folder)
        {
            return folder?.MimeType == DriveConstants.FOLDER_MIMETYPE;
        }

        /// <summary>
        /// Delete a Google Drive file, unless it appears to have changed recently.
        /// </summary>
        /// <param name="file_id">Google Drive file ID.</param>
        /// <returns>Task.</returns>
        public Task<DriveClientResult> DeleteObjectAsync(string file_id)
        {
            return ClientCall(async () =>
            {
                // A recently changed file gives an error result rather than being skipped quietly.
                // Callers looping over deletes will stop at it.
                if (!await FileIsInUse(file_id).ConfigureAwait(false))
                {
                    LogMessage(LogLevel.DEBUG, "Deleting Google Drive file " + file_id);
                    await _service.Files.Delete(file_id).ExecuteAsync().ConfigureAwait(false);
                    return DriveClientResult.Ok();
                }

                LogMessage(LogLevel.DEBUG, "Not deleting Google Drive file " + file_id + ", it appears to have changed recently");
                return DriveClientResult.Error("Not deleting Google Drive file " + file_id + ", it appears to have changed recently");
            });
        }
        #endregion

        #region Download

        /// <summary>
        /// Download filenames from Google Drive folder given a wildcard string.
        /// </summary>
        /// <param name="folder_id">Google Drive folder ID.</param>
        /// <param name="download_matching_wildcards">Wildcard string to download.</param>
        /// <param name="delete_matching_wildcards">Wildcard string (can be the same as download_matching_wildcards) to delete.</param>
        /// <param name="delete_server_file">Whether or not to delete the file from the server.</param>
        /// <param name="file_count_limit">Max number of files to consider.</param>
        /// <returns>Task.</returns>
        public Task<DriveClientResult<IList<string>>> DownloadFilesAsync(string folder_id, string download_matching_wildcards, string delete_matching_wildcards, string output_directory, bool delete_server_file, int file_count_limit)
        {
            return ClientCall(async () =>
            {
                // Retrieve the filenames to download
                DriveClientResult<(List<string>, List<string>)> target_results = await GetDownloadFilenames(folder_id, download_matching_wildcards, delete_matching_wildcards, file_count_limit).ConfigureAwait(false);

                if (!target_results.Success)
                {
                    return DriveClientResult<IList<string>>.Error("Unable to get filenames from Google Drive directory");
                }

                // Download the files one at a time
                var output_file_paths = new List<string>();

                foreach (var target_filename in target_results.Value.Item1)
                {
                    // The first failed download stops the loop. Files already downloaded stay on
                    // disk and no deletions happen.
                    var result = await DownloadFileAsync(target_filename, output_directory, delete_server_file).ConfigureAwait(false);

                    if (!result.Success)
                    {
                        return DriveClientResult<IList<string>>.Error(result.ErrorMessage);
                    }

                    output_file_paths.Add(result.Value);
                }

                // Delete files that matched the delete wildcards
                foreach (var target_filename in target_results.Value.Item2)
                {
                    // Deletes run only after every download has succeeded. A file changed within
                    // the last 30 seconds makes the whole call fail.
                    if (!(await DeleteObjectAsync(target_filename).ConfigureAwait(false)).Success)
                    {
                        return DriveClientResult<IList<string>>.Error("Unable to delete Google Drive file " + target_filename);
                    }
                }

                return DriveClientResult<IList<string>>.Ok(output_file_paths);
            });
        }

        #endregion

        #region Rename

        /// <summary>
        /// Renames a file or directory.
        /// </summary>
        /// <param name="new_name">New name of the object (without parent prefix, if applicable).</param>
        /// <param name="object_id">Google Drive file or folder ID.</param>
        /// <returns>Task.</returns>
        public Task<DriveClientResult<File>> RenameObjectAsync(string new_name, string object_id)
        {
            return ClientCall(async () =>
            {

                FilesResource.GetRequest request = _service.Files.Get(object_id);
                // The current object is fetched only to log its old name. A missing object throws
                // here, before any update is sent.
                request.Fields = FOLDER_FIELDS;
                File folder = await request.ExecuteAsync().ConfigureAwait(false);

                LogMessage(LogLevel.INFO, "Renaming object of id " + object_id + ", with name " + folder.Name + " to " + new_name);

                // Only the name is set, so the update changes nothing else on the object.
                var file = new File {Name = new_name};

                FilesResource.UpdateRequest request_update = _service.Files.Update(file, object_id);
                request_update.Fields = FOLDER_FIELDS;
                folder = await request_update.ExecuteAsync().ConfigureAwait(false);

                if (folder != null)
                {
                    LogMessage(LogLevel.DEBUG, "Rename object completed");
                    return DriveClientResult<File>.Ok(folder);
                }

                LogMessage(LogLevel.ERROR, "Rename object failed");
                return DriveClientResult<File>.Error("Rename object failed");
            });
        }
        #endregion
        #endregion
    }
}
