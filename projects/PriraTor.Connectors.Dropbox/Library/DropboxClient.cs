using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Dropbox.Api;
using Dropbox.Api.Files;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.OAuth;
using DropboxApiClient = Dropbox.Api.DropboxClient;

namespace PriraTor.Connectors.Dropbox.Library
{
    /// <summary>
    /// Dropbox files through the Dropbox API, signed in by the session. Where an id is asked for, a Dropbox id
    /// ("id:...") or a path will do; a null or empty id (or "/") is the root folder.
    /// </summary>
    public class DropboxClient : IDropboxClient
    {
        private readonly IContextBase _context;
        private DropboxApiClient _api;
        private string _accessToken;

        public DropboxClient(IContextBase context, ISession session, bool retry_request_on_authentication_error)
        {
            _context = context;
            LoggerCallback = context.LogDebugMessage;
            ExceptionLoggerCallback = context.LogException;
            Session = session;
            RetryRequestOnAuthenticationError = retry_request_on_authentication_error;
        }

        public DropboxClientLogger LoggerCallback { get; set; }
        public DropboxClientExceptionLogger ExceptionLoggerCallback { get; set; }
        public ISession Session { get; }
        public bool IsConnected => _api != null;
        public bool RetryRequestOnAuthenticationError { get; }

        public void LogMessage(LogLevel log_level, string message)
        {
            LoggerCallback?.Invoke(log_level, message);
        }

        public void LogException(LogLevel log_level, Exception ex, bool log_inner_exceptions = false)
        {
            ExceptionLoggerCallback?.Invoke(log_level, ex, log_inner_exceptions);
        }

        /// <summary>
        /// Runs the call; when the API refuses an expired or invalid token and retrying is on, the session is invalidated
        /// (so the token is refreshed or signed in for again) and the call runs once more. Every failure becomes a result.
        /// </summary>
        private async Task<TResult> ClientCall<TResult>(Func<Task<TResult>> func) where TResult : ClientResult, new()
        {
            for (var retried = false; ; retried = true)
            {
                try
                {
                    return await func().ConfigureAwait(false);
                }
                catch (AuthException ex) when (!retried && RetryRequestOnAuthenticationError &&
                                               (ex.ErrorResponse.IsExpiredAccessToken || ex.ErrorResponse.IsInvalidAccessToken))
                {
                    LogMessage(LogLevel.Debug, "Invalidating session and retrying request");
                    Session.Invalidate();
                }
                catch (Exception ex)
                {
                    if (!(ex is DropboxException))
                    {
                        LogException(LogLevel.Error, ex, true);
                    }
                    return new TResult { ErrorMessage = ex.Message };
                }
            }
        }

        /// <summary>
        /// The file routes of an API client holding the session's current access token (signing in or refreshing as the
        /// session needs).
        /// </summary>
        private async Task<FilesUserRoutes> FilesAsync()
        {
            var access_token = await Session.GetTokenAsync().ConfigureAwait(false);
            if (_api == null || access_token != _accessToken)
            {
                _api?.Dispose();
                _api = new DropboxApiClient(access_token);
                _accessToken = access_token;
            }
            return _api.Files;
        }

        private static bool IsRoot(string id)
        {
            return string.IsNullOrEmpty(id) || id == "/";
        }

        /// <summary>
        /// The display path of a folder ("" for the root), which a new item's path is made from; null when the id is not
        /// a folder.
        /// </summary>
        private static async Task<string> FolderPathAsync(FilesUserRoutes files, string folder_id)
        {
            if (IsRoot(folder_id))
            {
                return "";
            }
            return (await files.GetMetadataAsync(folder_id).ConfigureAwait(false) as FolderMetadata)?.PathDisplay;
        }

        public Task<ClientResult> ConnectAsync()
        {
            return ClientCall(async () =>
            {
                LogMessage(LogLevel.Debug, "Attempting to connect to Dropbox");
                await FilesAsync().ConfigureAwait(false);
                return ClientResult.Ok();
            });
        }

        /// <summary>
        /// The API has no metadata for the root: for it, the access is checked by listing it and the value is null.
        /// </summary>
        public Task<ClientResult<Metadata>> GetFileAsync(string file_id = null)
        {
            return ClientCall(async () =>
            {
                var files = await FilesAsync().ConfigureAwait(false);
                if (IsRoot(file_id))
                {
                    await files.ListFolderAsync("", limit: 1).ConfigureAwait(false);
                    return ClientResult<Metadata>.Ok(null);
                }
                return ClientResult<Metadata>.Ok(await files.GetMetadataAsync(file_id).ConfigureAwait(false));
            });
        }

        /// <summary>
        /// Files and folders below the parent folder (all of Dropbox for the root) whose names hold the search term.
        /// </summary>
        private Task<ClientResult<IList<T>>> SearchAsync<T>(string search_term, string parent_folder_id) where T : Metadata
        {
            return ClientCall(async () =>
            {
                LogMessage(LogLevel.Debug, "Searching Dropbox folder '" + parent_folder_id + "' for " + typeof(T).Name + " matching '" + search_term + "'");
                var files = await FilesAsync().ConfigureAwait(false);
                var result = await files.SearchV2Async(search_term, new SearchOptions(IsRoot(parent_folder_id) ? null : parent_folder_id, 1000)).ConfigureAwait(false);
                return ClientResult<IList<T>>.Ok(result.Matches.Select(match => match.Metadata.AsMetadata?.Value).OfType<T>().ToList());
            });
        }

        public Task<ClientResult<IList<Metadata>>> SearchAsync(string search_term, string parent_folder_id = null)
        {
            return SearchAsync<Metadata>(search_term, parent_folder_id);
        }

        public Task<ClientResult<IList<FolderMetadata>>> SearchFoldersAsync(string search_term, string parent_folder_id = null)
        {
            return SearchAsync<FolderMetadata>(search_term, parent_folder_id);
        }

        public Task<ClientResult<IList<FileMetadata>>> SearchDocumentsAsync(string search_term, string parent_folder_id = null)
        {
            return SearchAsync<FileMetadata>(search_term, parent_folder_id);
        }

        public Task<ClientResult<IList<Metadata>>> GetFolderChildrenAsync(string folder_id = null)
        {
            return ClientCall(async () =>
            {
                LogMessage(LogLevel.Debug, "Listing Dropbox folder '" + folder_id + "'");
                var files = await FilesAsync().ConfigureAwait(false);
                var page = await files.ListFolderAsync(IsRoot(folder_id) ? "" : folder_id).ConfigureAwait(false);
                var entries = new List<Metadata>(page.Entries);
                while (page.HasMore)
                {
                    page = await files.ListFolderContinueAsync(page.Cursor).ConfigureAwait(false);
                    entries.AddRange(page.Entries);
                }
                return ClientResult<IList<Metadata>>.Ok(entries);
            });
        }

        /// <summary>
        /// Uploads the file into the folder under the name file gives, else its own name; a name already taken there
        /// gets a free one ("name (1).ext").
        /// </summary>
        public Task<ClientResult<FileMetadata>> UploadFileAsync(string file_path, Metadata file, string upload_folder_id = null)
        {
            return ClientCall(async () =>
            {
                var files = await FilesAsync().ConfigureAwait(false);
                var folder_path = await FolderPathAsync(files, upload_folder_id).ConfigureAwait(false);
                if (folder_path == null)
                {
                    return ClientResult<FileMetadata>.Error("Upload folder id (" + upload_folder_id + ") is not valid");
                }
                var path = folder_path + "/" + (file?.Name ?? Path.GetFileName(file_path));
                LogMessage(LogLevel.Debug, "Uploading '" + file_path + "' to Dropbox '" + path + "'");
                using (var stream = System.IO.File.OpenRead(file_path))
                {
                    return ClientResult<FileMetadata>.Ok(await files.UploadAsync(path, autorename: true, body: stream).ConfigureAwait(false));
                }
            });
        }

        public Task<ClientResult<FileMetadata>> UploadFileAsync(string file_path, string upload_folder_id = null)
        {
            return UploadFileAsync(file_path, null, upload_folder_id);
        }

        public Task<ClientResult<FolderMetadata>> CreateFolderAsync(string name, string parent_folder_id = null)
        {
            return ClientCall(async () =>
            {
                var files = await FilesAsync().ConfigureAwait(false);
                var parent_path = await FolderPathAsync(files, parent_folder_id).ConfigureAwait(false);
                if (parent_path == null)
                {
                    return ClientResult<FolderMetadata>.Error("Parent folder id (" + parent_folder_id + ") is not valid");
                }
                LogMessage(LogLevel.Debug, "Creating Dropbox folder '" + name + "' in '" + parent_path + "'");
                return ClientResult<FolderMetadata>.Ok((await files.CreateFolderV2Async(parent_path + "/" + name).ConfigureAwait(false)).Metadata);
            });
        }

        /// <summary>
        /// True for a folder (the root included), false for a file; a missing id is an error.
        /// </summary>
        public Task<ClientResult<bool>> DirectoryExistsAsync(string directory_id)
        {
            return ClientCall(async () =>
            {
                var files = await FilesAsync().ConfigureAwait(false);
                return ClientResult<bool>.Ok(IsRoot(directory_id) || await files.GetMetadataAsync(directory_id).ConfigureAwait(false) is FolderMetadata);
            });
        }

        public Task<ClientResult<bool>> DirectoryExistsAsync(Metadata folder)
        {
            return folder is FolderMetadata dropbox_folder ? DirectoryExistsAsync(dropbox_folder.Id) : Task.FromResult(ClientResult<bool>.Ok(false));
        }

        public static bool IsDirectory(Metadata metadata)
        {
            return metadata is FolderMetadata;
        }

        /// <summary>
        /// Downloads the file into the output directory under its Dropbox name (made a valid, free file name there) and
        /// returns the saved file's path; then deletes the Dropbox file if asked.
        /// </summary>
        public Task<ClientResult<string>> DownloadFileAsync(string file_id, string output_directory, bool delete_server_file)
        {
            return ClientCall(async () =>
            {
                var files = await FilesAsync().ConfigureAwait(false);
                string file_path;
                using (var response = await files.DownloadAsync(file_id).ConfigureAwait(false))
                {
                    var name = FileSystemUtil.ReplaceInvalidFilenameChars(response.Response.Name, "_", _context, LogLevel.Debug);
                    file_path = FileSystemUtil.GenerateVersionedFilePath(Path.Combine(output_directory, name));
                    LogMessage(LogLevel.Debug, "Downloading Dropbox file '" + response.Response.PathDisplay + "' to '" + file_path + "'");
                    using (var content = await response.GetContentAsStreamAsync().ConfigureAwait(false))
                    using (var output = System.IO.File.Create(file_path))
                    {
                        await content.CopyToAsync(output).ConfigureAwait(false);
                    }
                }
                if (delete_server_file)
                {
                    LogMessage(LogLevel.Debug, "Deleting Dropbox file " + file_id);
                    await files.DeleteV2Async(file_id).ConfigureAwait(false);
                }
                return ClientResult<string>.Ok(file_path);
            });
        }

        /// <summary>
        /// Downloads the folder's files whose names match one of the download wildcards ("|"-separated; none: every
        /// file), at most file_count_limit of them (0: no limit), deleting each from Dropbox when asked; then deletes the
        /// folder's files that match one of the delete wildcards. Returns the saved files' paths.
        /// </summary>
        public Task<ClientResult<IList<string>>> DownloadFilesAsync(string folder_id, string download_matching_wildcards, string delete_matching_wildcards,
            string output_directory, bool delete_server_file, int file_count_limit)
        {
            return ClientCall(async () =>
            {
                var children = await GetFolderChildrenAsync(folder_id).ConfigureAwait(false);
                if (!children.Success)
                {
                    return ClientResult<IList<string>>.Error(children.ErrorMessage);
                }
                var folder_files = children.Value.OfType<FileMetadata>().ToList();
                var download_patterns = Patterns(download_matching_wildcards);
                var to_download = folder_files.Where(f => download_patterns.Count == 0 || download_patterns.Any(p => p.IsMatch(f.Name)))
                    .Take(file_count_limit > 0 ? file_count_limit : int.MaxValue).ToList();

                var output_file_paths = new List<string>();
                foreach (var file in to_download)
                {
                    var downloaded = await DownloadFileAsync(file.Id, output_directory, delete_server_file).ConfigureAwait(false);
                    if (!downloaded.Success)
                    {
                        return ClientResult<IList<string>>.Error(downloaded.ErrorMessage);
                    }
                    output_file_paths.Add(downloaded.Value);
                }

                // Files the download already deleted are not deleted again.
                var delete_patterns = Patterns(delete_matching_wildcards);
                var files = await FilesAsync().ConfigureAwait(false);
                foreach (var file in folder_files.Where(f => delete_patterns.Any(p => p.IsMatch(f.Name)) && !(delete_server_file && to_download.Contains(f))))
                {
                    LogMessage(LogLevel.Debug, "Deleting Dropbox file " + file.PathDisplay);
                    await files.DeleteV2Async(file.Id).ConfigureAwait(false);
                }
                return ClientResult<IList<string>>.Ok(output_file_paths);
            });
        }

        private static List<WildcardPattern> Patterns(string wildcards)
        {
            return (wildcards ?? "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).Select(w => new WildcardPattern(w.Trim())).ToList();
        }

        public Task<ClientResult> DeleteObjectAsync(string file_id)
        {
            return ClientCall(async () =>
            {
                LogMessage(LogLevel.Debug, "Deleting Dropbox item " + file_id);
                var files = await FilesAsync().ConfigureAwait(false);
                await files.DeleteV2Async(file_id).ConfigureAwait(false);
                return ClientResult.Ok();
            });
        }

        /// <summary>
        /// Renames a file or folder within its folder.
        /// </summary>
        public Task<ClientResult<Metadata>> RenameObjectAsync(string new_name, string object_id)
        {
            return ClientCall(async () =>
            {
                var files = await FilesAsync().ConfigureAwait(false);
                var item = await files.GetMetadataAsync(object_id).ConfigureAwait(false);
                var new_path = item.PathDisplay.Substring(0, item.PathDisplay.LastIndexOf('/') + 1) + new_name;
                LogMessage(LogLevel.Debug, "Renaming Dropbox item '" + item.PathDisplay + "' to '" + new_path + "'");
                return ClientResult<Metadata>.Ok((await files.MoveV2Async(item.PathDisplay, new_path).ConfigureAwait(false)).Metadata);
            });
        }
    }
}
