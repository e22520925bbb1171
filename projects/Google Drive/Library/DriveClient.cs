/*
 * Wraps the Google Drive v3 API in a client whose public operations return a ClientResult instead
 * of throwing. ConnectAsync builds the shared DriveService from the session, and every later call
 * uses that service, so ConnectAsync must run first. Each operation body runs inside ClientCall,
 * which turns exceptions into error results. When the retry flag is set, ClientCall also calls
 * Session.Invalidate and runs the body one more time after an authentication failure. Listing,
 * search and download-selection calls read only the first page of up to 10 results, and the delete
 * paths refuse any file modified within the last 30 seconds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.OAuth;
using PriraTor.Connectors.Sdk.Service;
using Google.Apis.Drive.v3;
using Google.Apis.Drive.v3.Data;
using Google.Apis.Http;
using Google.Apis.Services;
using Google.Apis.Upload;

namespace PriraTor.Connectors.Google.Drive.Library
{
    public class DriveClient : IDriveClient
    {
        private ILogger _logger;
        private UserCredential _credential;
        /// <summary>
        /// Stays null until ConnectAsync assigns it. Any operation called before that dereferences
        /// null, and ClientCall logs the resulting NullReferenceException and returns it as an
        /// error result.
        /// </summary>
        private DriveService _service;
        /// <summary>
        /// Field mask used for folder lookups and folder-oriented listings; it leaves out size and
        /// properties.
        /// </summary>
        private static readonly string FOLDER_FIELDS = "id, name, mimeType, modifiedTime, owners, parents";
        /// <summary>
        /// Field mask used for file lookups, mixed or document searches, and upload responses; it
        /// adds size and properties to the folder set.
        /// </summary>
        private static readonly string DOCUMENT_FIELDS = "id, name, mimeType, modifiedTime, owners, size, parents, properties";
        private DriveClientLogger _loggerCallback;
        private DriveClientExceptionLogger _exceptionLoggerCallback;

        public ISession Session { get; private set; }

        public DriveClientLogger LoggerCallback
        {
            get => _loggerCallback;
            set => _loggerCallback = value;
        }

        public DriveClientExceptionLogger ExceptionLoggerCallback
        {
            get => _exceptionLoggerCallback;
            set => _exceptionLoggerCallback = value;
        }

        /// <summary>
        /// Only reports whether _service has been assigned; it sends no request and does not check
        /// that the credential still works.
        /// </summary>
        public bool IsConnected => _service != null;
        /// <summary>
        /// Fixed at construction and read by both ClientCall overloads to decide whether an
        /// authentication failure earns a second attempt.
        /// </summary>
        public bool RetryRequestOnAuthenticationError { get; }

        /// <summary>
        /// Both callbacks point at the supplied logger by default. The public setters can replace
        /// or clear them, and LogMessage and LogException do nothing while the matching callback is
        /// null.
        /// </summary>
        public DriveClient(ILogger logger, ISession session, bool retry_request_on_authentication_error)
        {
            _logger = logger;
            _loggerCallback = logger.LogDebugMessage;
            _exceptionLoggerCallback = logger.LogException;
            Session = session;
            RetryRequestOnAuthenticationError = retry_request_on_authentication_error;
        }

        public void LogMessage(LogLevel log_level, string message)
        {
            _loggerCallback?.Invoke(log_level, message);
        }

        public void LogException(LogLevel log_level, Exception ex, bool log_inner_exceptions = false)
        {
            _exceptionLoggerCallback?.Invoke(log_level, ex, log_inner_exceptions);
        }

        /// <summary>
        /// Escapes backslashes before quotes, and the order matters. If quotes went first, the
        /// backslash added for each quote would itself be doubled. Example: O'Brien becomes
        /// O\'Brien and a\b becomes a\\b. Null input returns null, and the query concatenation then
        /// treats it as an empty string.
        /// </summary>
        private static string EscapeQueryValue(string value)
        {
            return value?.Replace("\\", "\\\\").Replace("'", "\\'");
        }

        /// <summary>
        /// Sorts exceptions into three cases. A DriveClientException with status 401 becomes an
        /// Unauthorised result carrying its message. Any other DriveClientException becomes a plain
        /// error without logging. Every other exception is logged at Error level with its inner
        /// exceptions before becoming an error result.
        /// </summary>
        private ClientResult<TResult> ProcessException<TResult>(Exception ex)
        {
            switch (ex)
            {
                case DriveClientException de when de.StatusCode == HttpStatusCode.Unauthorized:
                    return ClientResult<TResult>.Unauthorised(de.Message);
                case DriveClientException _:
                    break;
                default:
                    LogException(LogLevel.Error, ex, true);
                    break;
            }

            return ClientResult<TResult>.Error(ex.Message);
        }

        /// <summary>
        /// Runs the operation body and converts any exception into a ClientResult, so callers of
        /// the public methods receive results rather than exceptions.
        /// </summary>
        private async Task<ClientResult<TResult>> ClientCall<TResult>(ParamsAction<TResult> func)
        {
            try
            {
                return await func().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                var result = ProcessException<TResult>(ex);
                // Retries only when the processed result reports AuthenticationError and the
                // client was built with retry enabled; otherwise the first failure is returned as
                // is.
                if (result.StatusCode == StatusCodes.AuthenticationError && RetryRequestOnAuthenticationError)
                {
                    // Let's invalidate our session and retry this type of call
                    return await InvalidateSessionAndRetryClientCallAsync(func).ConfigureAwait(false);
                }

                return result;
            }
        }

        /// <summary>
        /// Makes a single extra attempt. The body is called directly rather than through
        /// ClientCall, so a second authentication failure is returned as a result instead of
        /// triggering another invalidate-and-retry.
        /// </summary>
        private async Task<ClientResult<TResult>> InvalidateSessionAndRetryClientCallAsync<TResult>(ParamsAction<TResult> func)
        {
            LoggerCallback.Invoke(LogLevel.Debug, "Invalidating session and retrying request");
            Session.Invalidate();

            try
            {
                return await func().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                return ProcessException<TResult>(ex);
            }
        }

        /// <summary>
        /// Non-generic twin of ClientCall for operations that return no value, with the same
        /// single-retry rule.
        /// </summary>
        private async Task<ClientResult> ClientCall(ParamsAction func)
        {
            try
            {
                return await func().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // Reuses the generic classification with object as the type argument, so both
                // overloads share the same logging and 401 handling.
                var result = ProcessException<object>(ex);
                if (result.StatusCode == StatusCodes.AuthenticationError && RetryRequestOnAuthenticationError)
                {
                    // Let's invalidate our session and retry this type of call
                    return await InvalidateSessionAndRetryClientCallAsync(func).ConfigureAwait(false);
                }

                return result;
            }
        }

        private async Task<ClientResult> InvalidateSessionAndRetryClientCallAsync(ParamsAction func)
        {
            LoggerCallback.Invoke(LogLevel.Debug, "Invalidating session and retrying request");
            Session.Invalidate();

            try
            {
                return await func().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                return ProcessException<object>(ex);
            }
        }

        /// <summary>
        /// Creates the credential from the session and the retry flag, then builds the DriveService
        /// on top of it. Both are stored in fields for every later call.
        /// </summary>
        public Task<ClientResult> ConnectAsync()
        {
            return ClientCall(async () =>
            {
                _credential = new UserCredential(Session, RetryRequestOnAuthenticationError);

                // Create the service.
                _service = new DriveService(new global::Google.Apis.Services.BaseClientService.Initializer()
                {
                    HttpClientInitializer = _credential,
                    ApplicationName = "PriraTor Google Drive Connector",
                });

                LogMessage(LogLevel.Debug, "Attempting to connect to Google Drive");

                // The service was just constructed, so this check reports Ok whenever construction
                // did not throw; no request to Drive is made during connect.
                return _service != null ? ClientResult.Ok() : ClientResult.Error("Not connected");
            });
        }

        /// <summary>
        /// Fetches one item's metadata with the document field mask. A failing Get, for example an
        /// unknown id, surfaces through ClientCall as an error result.
        /// </summary>
        public Task<ClientResult<global::Google.Apis.Drive.v3.Data.File>> GetFileAsync(string file_id)
        {
            return ClientCall(async () =>
            {
                var request = _service.Files.Get(file_id);

                request.Fields = DOCUMENT_FIELDS;

                return ClientResult<global::Google.Apis.Drive.v3.Data.File>.Ok(await request.ExecuteAsync().ConfigureAwait(false));
            });
        }

        /// <summary>
        /// No query is set, so this returns whatever the first page of up to 10 items in the drive
        /// space holds, with only the folder fields filled in.
        /// </summary>
        public Task<ClientResult<IList<global::Google.Apis.Drive.v3.Data.File>>> GetFilesAsync()
        {
            return ClientCall(async () =>
            {
                // Define parameters of request.
                var fileRequest = _service.Files.List();
                fileRequest.PageSize = 10;
                fileRequest.Fields = $"nextPageToken, files({FOLDER_FIELDS})";
                fileRequest.Spaces = "drive";

                return ClientResult<IList<global::Google.Apis.Drive.v3.Data.File>>.Ok((await fileRequest.ExecuteAsync().ConfigureAwait(false)).Files);
            });
        }

        /// <summary>
        /// Matches names containing the term among the direct children of the given folder, whether
        /// they are folders or documents; the parent defaults to root.
        /// </summary>
        public Task<ClientResult<IList<global::Google.Apis.Drive.v3.Data.File>>> SearchAsync(string search_term, string parent_folder_id = "root")
        {
            return ClientCall(async () =>
            {
                LogMessage(LogLevel.Debug, "Searching Google Drive folder '" + parent_folder_id + "' for folders and/or documents with names matching '" + search_term + "'");

                // Define parameters of request.
                var fileRequest = _service.Files.List();
                fileRequest.PageSize = 10;
                fileRequest.Fields = $"nextPageToken, files({DOCUMENT_FIELDS})";
                fileRequest.Spaces = "drive";

                // Example: the term O'Brien with the default parent builds the query name contains
                // 'O\'Brien' and 'root' in parents.
                fileRequest.Q = "name contains '" + EscapeQueryValue(search_term) + "' and '" + EscapeQueryValue(parent_folder_id) + "' in parents";

                return ClientResult<IList<global::Google.Apis.Drive.v3.Data.File>>.Ok((await fileRequest.ExecuteAsync().ConfigureAwait(false)).Files);
            });
        }

        /// <summary>
        /// Same filter as SearchAsync, but it adds an equality test on the folder MIME type and
        /// returns the folder field set.
        /// </summary>
        public Task<ClientResult<IList<global::Google.Apis.Drive.v3.Data.File>>> SearchFoldersAsync(string search_term, string parent_folder_id = "root")
        {
            return ClientCall(async () =>
            {
                LogMessage(LogLevel.Debug, "Searching Google Drive folder '" + parent_folder_id + "' for folders with names matching '" + search_term + "'");

                // Define parameters of request.
                var fileRequest = _service.Files.List();
                fileRequest.PageSize = 10;
                fileRequest.Fields = $"nextPageToken, files({FOLDER_FIELDS})";
                fileRequest.Spaces = "drive";

                fileRequest.Q = "name contains '" + EscapeQueryValue(search_term) + "' and '" + EscapeQueryValue(parent_folder_id) + "' in parents and mimeType = '" + DriveConstants.FOLDER_MIMETYPE + "'";

                return ClientResult<IList<global::Google.Apis.Drive.v3.Data.File>>.Ok((await fileRequest.ExecuteAsync().ConfigureAwait(false)).Files);
            });
        }

        /// <summary>
        /// Same filter as SearchAsync, but it excludes the folder MIME type so that only non-folder
        /// items come back.
        /// </summary>
        public Task<ClientResult<IList<global::Google.Apis.Drive.v3.Data.File>>> SearchDocumentsAsync(string search_term, string parent_folder_id = "root")
        {
            return ClientCall(async () =>
            {
                LogMessage(LogLevel.Debug, "Searching Google Drive folder '" + parent_folder_id + "' for documents with names matching '" + search_term + "'");

                // Define parameters of request.
                var fileRequest = _service.Files.List();
                fileRequest.PageSize = 10;
                fileRequest.Fields = $"nextPageToken, files({DOCUMENT_FIELDS})";
                fileRequest.Spaces = "drive";

                fileRequest.Q = "name contains '" + EscapeQueryValue(search_term) + "' and '" + EscapeQueryValue(parent_folder_id) + "' in parents and mimeType != '" + DriveConstants.FOLDER_MIMETYPE + "'";

                return ClientResult<IList<global::Google.Apis.Drive.v3.Data.File>>.Ok((await fileRequest.ExecuteAsync().ConfigureAwait(false)).Files);
            });
        }

        /// <summary>
        /// Lists the direct children of a folder, root by default, with no name or type filter;
        /// only the first 10 are returned.
        /// </summary>
        public Task<ClientResult<IList<global::Google.Apis.Drive.v3.Data.File>>> GetFolderChildrenAsync(string folder_id = "root")
        {
            return ClientCall(async () =>
            {
                LogMessage(LogLevel.Debug, "Querying Google Drive files and directories");

                // Define parameters of request.
                var fileRequest = _service.Files.List();
                fileRequest.PageSize = 10;
                fileRequest.Fields = $"nextPageToken, files({DOCUMENT_FIELDS})";
                fileRequest.Spaces = "drive";

                fileRequest.Q = "'" + EscapeQueryValue(folder_id) + "' in parents";

                return ClientResult<IList<global::Google.Apis.Drive.v3.Data.File>>.Ok((await fileRequest.ExecuteAsync().ConfigureAwait(false)).Files);
            });
        }

        /// <summary>
        /// Uploads a local file into a Drive folder. It first fetches the target id and checks that
        /// it is a folder. A missing id throws inside the body and becomes an error result, while
        /// an existing non-folder id produces the "is not valid" error.
        /// </summary>
        public Task<ClientResult<global::Google.Apis.Drive.v3.Data.File>> UploadFileAsync(string file_path, global::Google.Apis.Drive.v3.Data.File file, string upload_folder_id)
        {
            return ClientCall(async () =>
            {
                var get_request = _service.Files.Get(upload_folder_id);

                get_request.Fields = FOLDER_FIELDS;

                var folder = await get_request.ExecuteAsync().ConfigureAwait(false);
                if ((await DirectoryExistsAsync(folder).ConfigureAwait(false)).Value)
                {
                    LogMessage(LogLevel.Debug, "Attempting to upload document to folder " + upload_folder_id);

                    // Despite its name, this variable holds the name without the extension. For
                    // example, the path /in/report.pdf gives the name report and the extension
                    // .pdf, and that extension picks the MIME type.
                    var file_name_and_extension = Path.GetFileNameWithoutExtension(file_path);
                    var extension = Path.GetExtension(file_path);
                    if (file == null)
                    {
                        file = new global::Google.Apis.Drive.v3.Data.File
                        {
                            Name = file_name_and_extension,
                            MimeType = MimeUtil.GetMimeTypeFromExtension(extension),
                            Parents = new List<string> { upload_folder_id }
                        };
                    }
                    else
                    {
                        // A caller-supplied name is kept. The MIME type is always recomputed from
                        // the local extension, and the parents are always replaced with the single
                        // upload folder.
                        file.Name = file.Name ?? file_name_and_extension;
                        file.MimeType = MimeUtil.GetMimeTypeFromExtension(extension);
                        file.Parents = new List<string> { upload_folder_id };
                    }

                    using (var stream = new FileStream(file_path, FileMode.Open, FileAccess.Read))
                    {
                        // The stream stays open for the whole upload and is disposed afterwards.
                        // The upload reports its outcome through the returned progress object
                        // rather than by throwing.
                        var createRequest = _service.Files.Create(file, stream, file.MimeType);
                        createRequest.Fields = DOCUMENT_FIELDS;

                        IUploadProgress ret = await createRequest.UploadAsync().ConfigureAwait(false);
                        file = createRequest.ResponseBody;
                        // ResponseBody is read before this check. On success it is the created
                        // file with the document fields; on failure the message is taken from
                        // ret.Exception.
                        if (ret.Status == UploadStatus.Completed)
                        {
                            LogMessage(LogLevel.Debug, "Upload file completed");
                            return ClientResult<global::Google.Apis.Drive.v3.Data.File>.Ok(file);
                        }
                        else
                        {
                            LogMessage(LogLevel.Error, "Upload file failed - " + ret.Exception.Message);
                            return ClientResult<global::Google.Apis.Drive.v3.Data.File>.Error("Upload file failed - " + ret.Exception.Message);
                        }
                    }
                }
                else
                {
                    LogMessage(LogLevel.Error, "Upload folder id (" + upload_folder_id + ") is not valid");
                    return ClientResult<global::Google.Apis.Drive.v3.Data.File>.Error("Upload folder id (" + upload_folder_id + ") is not valid");
                }
            });
        }

        /// <summary>
        /// Convenience overload that passes no metadata, so the name, MIME type and parent all come
        /// from the path and the folder id.
        /// </summary>
        public Task<ClientResult<global::Google.Apis.Drive.v3.Data.File>> UploadFileAsync(string file_path, string upload_folder_id)
        {
            return UploadFileAsync(file_path, null, upload_folder_id);
        }

        /// <summary>
        /// Checks that the parent id is a folder in the same way as UploadFileAsync. It then
        /// creates a metadata-only item with the folder MIME type under that parent and returns it
        /// with the folder fields.
        /// </summary>
        public Task<ClientResult<global::Google.Apis.Drive.v3.Data.File>> CreateFolderAsync(string name, string parent_folder_id)
        {
            return ClientCall(async () =>
            {
                var get_request = _service.Files.Get(parent_folder_id);

                get_request.Fields = FOLDER_FIELDS;

                var folder = await get_request.ExecuteAsync().ConfigureAwait(false);
                if ((await DirectoryExistsAsync(folder).ConfigureAwait(false)).Value)
                {
                    LogMessage(LogLevel.Debug, "Attempting to create folder in folder " + parent_folder_id);

                    var drive_folder = new global::Google.Apis.Drive.v3.Data.File()
                    {
                        Name = name,
                        MimeType = DriveConstants.FOLDER_MIMETYPE,
                        Parents = new List<string> { parent_folder_id },
                    };

                    var request = _service.Files.Create(drive_folder);
                    request.Fields = FOLDER_FIELDS;
                    drive_folder = await request.ExecuteAsync().ConfigureAwait(false);
                    if (drive_folder != null)
                    {
                        LogMessage(LogLevel.Debug, "Create folder completed");
                        return ClientResult<global::Google.Apis.Drive.v3.Data.File>.Ok(drive_folder);
                    }
                    else
                    {
                        LogMessage(LogLevel.Error, "Create folder failed");
                        return ClientResult<global::Google.Apis.Drive.v3.Data.File>.Error("Create folder failed");
                    }
                }
                else
                {
                    LogMessage(LogLevel.Error, "Parent folder id (" + parent_folder_id + ") is not valid");
                    return ClientResult<global::Google.Apis.Drive.v3.Data.File>.Error("Parent folder id (" + parent_folder_id + ") is not valid");
                }
            });
        }

        /// <summary>
        /// Fetches fresh metadata for the id, then applies the recent-modification test. Exceptions
        /// from the fetch are not caught here, so they reach the enclosing ClientCall.
        /// </summary>
        private async Task<bool> FileIsInUse(string file_id)
        {
            var request = _service.Files.Get(file_id);

            request.Fields = DOCUMENT_FIELDS;

            var existing_file = await request.ExecuteAsync().ConfigureAwait(false);

            return await FileIsInUse(existing_file).ConfigureAwait(false);
        }

        /// <summary>
        /// Treats a file as in use when its modified time falls within the last 30 seconds.
        /// Example: a file modified 10 seconds ago is in use, and one modified 45 seconds ago is
        /// not. A missing modified time counts as not in use.
        /// </summary>
        private async Task<bool> FileIsInUse(global::Google.Apis.Drive.v3.Data.File file)
        {
            // let's check that the file hasn't been modified during the last 30 seconds
            return file.ModifiedTime != null
                && file.ModifiedTime > (DateTime.Now.AddSeconds(-30));
        }

        /// <summary>
        /// Fetches the item without setting Fields, then defers to the overload that checks the
        /// MIME type. An unknown id throws and becomes an error result rather than Ok(false).
        /// </summary>
        public Task<ClientResult<bool>> DirectoryExistsAsync(string directory_id)
        {
            return ClientCall(async () =>
            {
                var existing_folder = await _service.Files.Get(directory_id).ExecuteAsync().ConfigureAwait(false);

                return await DirectoryExistsAsync(existing_folder).ConfigureAwait(false);
            });
        }

        /// <summary>
        /// Yields Ok(false) for null input and otherwise Ok of the folder MIME comparison. It is
        /// wrapped in ClientCall even though the body makes no request.
        /// </summary>
        public Task<ClientResult<bool>> DirectoryExistsAsync(global::Google.Apis.Drive.v3.Data.File folder)
        {
            return ClientCall(async () =>
            {
                // let's check that the folder/file exists and is actually a folder
                if (folder != null)
                {
                    return ClientResult<bool>.Ok(folder.MimeType == DriveConstants.FOLDER_MIMETYPE);
                }

                return ClientResult<bool>.Ok(false);
            });
        }

        /// <summary>
        /// Synchronous form of the same MIME test; null input gives false.
        /// </summary>
        public static bool IsDirectory(global::Google.Apis.Drive.v3.Data.File folder)
        {
            return folder?.MimeType == DriveConstants.FOLDER_MIMETYPE;
        }

        /// <summary>
        /// Resolves both paths to full paths and requires the file path to start with the base
        /// directory plus a separator. An empty directory is taken as the current directory.
        /// </summary>
        private static bool IsWithinDirectory(string directory, string file_path)
        {
            var base_path = Path.GetFullPath(string.IsNullOrEmpty(directory) ? "." : directory);
            // Appending the separator stops a sibling from passing as inside. For example, base
            // C:\out becomes C:\out\, so C:\outside\a.txt no longer matches by prefix.
            if (!base_path.EndsWith(Path.DirectorySeparatorChar.ToString()))
                base_path += Path.DirectorySeparatorChar;

            var full_path = Path.GetFullPath(file_path);
            // The comparison ignores case, so C:\OUT\a.txt is accepted for base C:\out.
            return full_path.StartsWith(base_path, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Downloads one file into output_directory under its Drive name and returns the local
        /// path. The same Get request supplies the metadata first and then the content.
        /// </summary>
        public Task<ClientResult<string>> DownloadFileAsync(string file_id, string output_directory, bool delete_server_file)
        {
            return ClientCall(async () =>
            {
                var request = _service.Files.Get(file_id);
                global::Google.Apis.Drive.v3.Data.File fileMetadata = await request.ExecuteAsync().ConfigureAwait(false);

                string path = output_directory;
                // Path.Combine returns the second part alone when it is rooted. Together with
                // names containing .., this is why the combined path is checked against the
                // directory below.
                string file_path = Path.Combine(path, fileMetadata.Name);

                if (!IsWithinDirectory(path, file_path))
                {
                    LogMessage(LogLevel.Error, "Google Drive file name '" + fileMetadata.Name + "' does not resolve to a path inside '" + path + "'");
                    return ClientResult<string>.Error("Google Drive file name '" + fileMetadata.Name + "' does not resolve to a path inside the output directory");
                }

                LogMessage(LogLevel.Debug, "Downloading Google Drive file '" + fileMetadata.Name + "', saving to '" + file_path + "'");

                // FileMode.Create overwrites any existing local file with the same name.
                using (var stream = new FileStream(file_path, FileMode.Create))
                {
                    await request.DownloadAsync(stream).ConfigureAwait(false);
                }

                // Deletion runs after the local file is written. If the delete is refused or
                // fails, the error is returned and the local copy is left on disk.
                if (delete_server_file)
                {
                    var result = await DeleteObjectAsync(file_id).ConfigureAwait(false);
                    if (!result.Success)
                    {
                        return ClientResult<string>.Error("Unable to delete Google Drive file " + file_id);
                    }
                }

                return ClientResult<string>.Ok(file_path);
            });
        }

        /// <summary>
        /// Picks ids from the first page of the folder's children, downloads the download set in
        /// order, then deletes the delete set. It stops at the first failure, and files already
        /// downloaded or deleted by then stay that way.
        /// </summary>
        public Task<ClientResult<IList<string>>> DownloadFilesAsync(string folder_id, string download_matching_wildcards, string delete_matching_wildcards, string output_directory, bool delete_server_file, int file_count_limit)
        {
            return ClientCall(async () =>
            {
                var target_results = await GetDownloadFilenames(folder_id, download_matching_wildcards, delete_matching_wildcards, file_count_limit).ConfigureAwait(false);
                if (!target_results.Success)
                    return ClientResult<IList<string>>.Error("Unable to get filenames from Google Drive directory");

                var output_file_paths = new List<string>();

                // When delete_server_file is true, each downloaded file is also deleted on the
                // server inside DownloadFileAsync.
                foreach (var file_id in target_results.Value.Item1)
                {
                    // Send a request to download the file
                    var result_file = await DownloadFileAsync(file_id, output_directory, delete_server_file).ConfigureAwait(false);
                    if (!result_file.Success)
                    {
                        return ClientResult<IList<string>>.Error(result_file.ErrorMessage);
                    }

                    output_file_paths.Add(result_file.Value);
                }

                // The delete list is processed only after every download has succeeded.
                foreach (var file_id in target_results.Value.Item2)
                {
                    // Send a request to delete the file
                    var result = await DeleteObjectAsync(file_id).ConfigureAwait(false);
                    if (!result.Success)
                    {
                        return ClientResult<IList<string>>.Error("Unable to delete Google Drive file " + file_id);
                    }
                }

                return ClientResult<IList<string>>.Ok(output_file_paths);
            });
        }

        /// <summary>
        /// Wildcard lists are separated by '|'. A null list means no name filter, so every eligible
        /// file matches it. Only the first page of up to 10 children is examined.
        /// </summary>
        private async Task<ClientResult<(List<string> download_file_ids, List<string> delete_file_ids)>> GetDownloadFilenames(string folder_id, string download_matching_wildcards, string delete_matching_wildcards, int file_count_limit)
        {
            bool download_filter = download_matching_wildcards != null;
            bool delete_filter = delete_matching_wildcards != null;

            List<string> download_wildcards = null;
            List<string> delete_wildcards = null;

            if (download_filter)
            {
                download_wildcards = download_matching_wildcards.Split('|').ToList();
            }

            if (delete_filter)
            {
                delete_wildcards = delete_matching_wildcards.Split('|').ToList();
            }

            // Define parameters of request.
            var request = _service.Files.List();
            request.PageSize = 10;
            request.Fields = $"nextPageToken, files({DOCUMENT_FIELDS})";
            request.Spaces = "drive";
            request.Q = "'" + EscapeQueryValue(folder_id) + "' in parents";

            var files = await request.ExecuteAsync().ConfigureAwait(false);

            var download_file_names = new List<string>();
            var delete_file_names = new List<string>();

            foreach (var file in files.Files)
            {
                // A limit of zero or less means no limit. Both lists count toward it, so a file
                // that matches both filters uses two slots. Example: with a limit of 3 and every
                // file matching both filters, the first two files raise the count to 2 and then 4,
                // and the third file stops the loop.
                if (file_count_limit > 0 && (download_file_names.Count + delete_file_names.Count >= file_count_limit))
                    break;

                // A null wildcard list sets the flag to false, so the negation makes every file
                // match. Otherwise the file's name must match at least one pattern.
                bool included_in_download_filename_filter = !download_filter || download_wildcards.Any(w => new WildcardPattern(w).IsMatch(file.Name));
                bool included_in_delete_filename_filter = !delete_filter || delete_wildcards.Any(w => new WildcardPattern(w).IsMatch(file.Name));

                // Folders are skipped before the in-use test, so they never enter either list.
                var folder_result = await DirectoryExistsAsync(file).ConfigureAwait(false);
                if (folder_result.Value)
                {
                    continue;
                }
                else
                {
                    // Files modified in the last 30 seconds are left out of both lists, which
                    // avoids picking up files that may still be being written.
                    if (await FileIsInUse(file).ConfigureAwait(false))
                    {
                        LogMessage(LogLevel.Debug, "Skipping Google Drive file " + file.Name + " as it is currently in use");
                        continue;
                    }

                    // The two filters are independent, so one id can appear in the download list,
                    // the delete list, or both.
                    if (included_in_download_filename_filter)
                        download_file_names.Add(file.Id);
                    if (included_in_delete_filename_filter)
                        delete_file_names.Add(file.Id);
                }
            }

            return ClientResult<(List<string> download_file_ids, List<string> delete_file_ids)>.Ok((download_file_names, delete_file_names));
        }

        /// <summary>
        /// Fetches fresh metadata and deletes the item only when it was not modified in the last 30
        /// seconds. Otherwise it returns an error and leaves the file in place.
        /// </summary>
        public Task<ClientResult> DeleteObjectAsync(string file_id)
        {
            return ClientCall(async () =>
            {
                if (!await FileIsInUse(file_id).ConfigureAwait(false))
                {
                    LogMessage(LogLevel.Debug, "Deleting Google Drive file " + file_id);

                    await _service.Files.Delete(file_id).ExecuteAsync().ConfigureAwait(false);
                    return ClientResult.Ok();
                }

                LogMessage(LogLevel.Debug, "Not deleting Google Drive file " + file_id + ", it appears to have changed recently");

                return ClientResult.Error("Not deleting Google Drive file " + file_id + ", it appears to have changed recently");
            });
        }

        /// <summary>
        /// Fetches the item first, only so that its current name can be logged. It then sends an
        /// update whose metadata sets only Name, and returns the updated item with the folder
        /// fields.
        /// </summary>
        public Task<ClientResult<global::Google.Apis.Drive.v3.Data.File>> RenameObjectAsync(string new_name, string object_id)
        {
            return ClientCall(async () =>
            {
                // First retrieve the file from the API.
                var get_request = _service.Files.Get(object_id);
                get_request.Fields = FOLDER_FIELDS;

                var file = await get_request.ExecuteAsync().ConfigureAwait(false);

                LogMessage(LogLevel.Trace, "Renaming object of id " + object_id + ", with name " + file.Name + " to " + new_name);

                // File's new metadata.
                var updated_file = new global::Google.Apis.Drive.v3.Data.File() { Name = new_name };

                // Send the request to the API.
                var update_request = _service.Files.Update(updated_file, object_id);
                update_request.Fields = FOLDER_FIELDS;
                // A null response becomes the "Rename object failed" error, while exceptions from
                // the update go through ClientCall.
                file = await update_request.ExecuteAsync().ConfigureAwait(false);
                if (file != null)
                {
                    LogMessage(LogLevel.Debug, "Rename object completed");
                    return ClientResult<global::Google.Apis.Drive.v3.Data.File>.Ok(file);
                }
                else
                {
                    LogMessage(LogLevel.Error, "Rename object failed");
                    return ClientResult<global::Google.Apis.Drive.v3.Data.File>.Error("Rename object failed");                    
                }
            });
        }
    }
}
