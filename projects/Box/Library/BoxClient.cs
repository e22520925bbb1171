/*
 * Wraps the Box SDK client behind IBoxClient so that each folder, file and metadata call returns a
 * ClientResult instead of throwing. Every call goes through ClientCall, which connects lazily: the
 * first call, or the first one after a refused token, builds the SDK client through ConnectAsync
 * and keeps it in _api, which all later calls share. A 401 on the first attempt, with retrying on,
 * invalidates the session, clears _api and loops once so that the reconnect picks up a renewed
 * token. Uploads apply enterprise template metadata only after the file itself has been stored.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Box.V2.Config;
using Box.V2.Exceptions;
using Box.V2.Models;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.OAuth;
using BoxApiClient = Box.V2.BoxClient;

namespace PriraTor.Connectors.Box.Library
{
    /// <summary>
    /// Box folders, files and enterprise metadata templates through the Box API, signed in by the session (the
    /// auth repository hands the Box client the session's token and renews it when the API refuses it).
    /// </summary>
    internal class BoxClient : IBoxClient
    {
        /// <summary>
        /// Scope passed to every metadata call here, so templates are listed, read and applied in
        /// the enterprise scope.
        /// </summary>
        private const string ENTERPRISE = "enterprise";

        private readonly IContextBase _context;
        /// <summary>
        /// The connected SDK client. It is null until the first call connects, and it is set back
        /// to null after an Unauthorized retry, which is what makes ClientCall reconnect.
        /// </summary>
        private BoxApiClient _api;

        /// <summary>
        /// Does not connect; the Box client is made on the first call through ClientCall, or by
        /// calling ConnectAsync directly.
        /// </summary>
        public BoxClient(IContextBase context, ISession session, bool retry_request_on_authentication_error)
        {
            _context = context;
            Session = session;
            RetryRequestOnAuthenticationError = retry_request_on_authentication_error;
        }

        public ISession Session { get; }

        public bool RetryRequestOnAuthenticationError { get; }

        public static bool IsDirectory(BoxItem item)
        {
            // Only folders count as directories; BoxViewerItem treats every other item kind as a
            // document.
            return item is BoxFolder;
        }

        /// <summary>
        /// Runs the call on the connected client. When the API still refuses the token after the repository renewed it
        /// and retrying is on, the session is invalidated, the client connected afresh and the call run once more.
        /// A cancel and every failure become results.
        /// </summary>
        private async Task<ClientResult<T>> ClientCall<T>(Func<BoxApiClient, Task<T>> func)
        {
            // The loop runs at most twice. retried turns true only after the Unauthorized catch
            // falls through, and its filter then lets a second 401 pass to the general catch,
            // where it becomes an error result.
            for (var retried = false; ; retried = true)
            {
                try
                {
                    // Connects lazily. A connect failure has already been logged by ConnectAsync,
                    // so only its message is passed on.
                    if (_api == null)
                    {
                        var connect = await ConnectAsync().ConfigureAwait(false);
                        if (!connect.Success)
                        {
                            return new ClientResult<T> { ErrorMessage = connect.ErrorMessage };
                        }
                    }
                    return ClientResult<T>.Ok(await func(_api).ConfigureAwait(false));
                }
                catch (BoxException ex) when (!retried && RetryRequestOnAuthenticationError && ex.StatusCode == HttpStatusCode.Unauthorized)
                {
                    _context.LogDebugMessage(LogLevel.Debug, "Invalidating session and retrying request");
                    // Dropping the session's token and the client together makes the next pass
                    // build a new auth repository before the call is repeated.
                    await Session.InvalidateAsync().ConfigureAwait(false);
                    _api = null;
                }
                catch (OperationCanceledException ex)
                {
                    // Placed before the general catch so that a cancel is reported as Cancelled,
                    // which ToActionResult maps to a user cancel rather than a failure.
                    return new ClientResult<T> { Cancelled = true, ErrorMessage = ex.Message };
                }
                catch (Exception ex)
                {
                    // Box API errors are only returned. Any other exception is first logged with
                    // its inner exceptions.
                    if (!(ex is BoxException))
                    {
                        _context.LogException(LogLevel.Error, ex, true);
                    }
                    return new ClientResult<T> { ErrorMessage = ex.Message };
                }
            }
        }

        /// <summary>
        /// Makes the Box client with the session's current token; BOX_SERVER_URL, when set, is its API and upload host.
        /// </summary>
        public async Task<ClientResult> ConnectAsync()
        {
            try
            {
                _context.LogDebugMessage(LogLevel.Debug, "Attempting to connect to Box");
                // A failure here or further down is logged and returned as the error message, so
                // ClientCall ends the call without retrying.
                var auth_repository = await AuthRepository.CreateSessionAsync(Session).ConfigureAwait(false);
                // The three nulls leave the app credentials unset; authentication comes only from
                // the auth repository built from the session.
                var config = new BoxConfig(null, null, null);
                if (BoxConstants.SERVER_URL != null)
                {
                    // The trailing slash keeps relative API paths below the host, and uploads go
                    // to the /api/2.0/ path on the same server.
                    config.BoxApiHostUri = new Uri(BoxConstants.SERVER_URL + "/");
                    config.BoxUploadApiUri = new Uri(BoxConstants.SERVER_URL + "/api/2.0/");
                }
                _api = new BoxApiClient(config, auth_repository);
                return new ClientResult { Success = true };
            }
            catch (Exception ex)
            {
                _context.LogException(LogLevel.Error, ex, true);
                return new ClientResult { ErrorMessage = ex.Message };
            }
        }

        public Task<ClientResult<BoxFolder>> GetFolderAsync(string folder_id)
        {
            return ClientCall(api => api.FoldersManager.GetInformationAsync(folder_id));
        }

        public Task<ClientResult<bool>> DirectoryExistsAsync(string folder_id)
        {
            // Only a 404 means absent and returns false. Other Box errors, including a 401, escape
            // this inner catch so that ClientCall can still retry them or report them.
            return ClientCall(async api =>
            {
                try
                {
                    await api.FoldersManager.GetInformationAsync(folder_id).ConfigureAwait(false);
                    return true;
                }
                catch (BoxException ex) when (ex.StatusCode == HttpStatusCode.NotFound)
                {
                    return false;
                }
            });
        }

        public Task<ClientResult<List<BoxItem>>> GetFolderChildrenAsync(string folder_id)
        {
            // A null id lists the root. autoPaginate keeps requesting pages of 1000 until every
            // entry has been gathered, so a large folder comes back whole in one list.
            return ClientCall(async api => (await api.FoldersManager.GetFolderItemsAsync(folder_id ?? BoxConstants.ROOT_ID, 1000, autoPaginate: true).ConfigureAwait(false)).Entries);
        }

        public Task<ClientResult<BoxFolder>> CreateFolderAsync(string name, string parent_folder_id)
        {
            // A null parent creates the folder in the root.
            return ClientCall(api => api.FoldersManager.CreateAsync(new BoxFolderRequest { Name = name, Parent = new BoxRequestEntity { Id = parent_folder_id ?? BoxConstants.ROOT_ID } }));
        }

        public Task<ClientResult<BoxFile>> GetFileAsync(string file_id)
        {
            return ClientCall(api => api.FilesManager.GetInformationAsync(file_id));
        }

        public Task<ClientResult<Stream>> DownloadFileAsync(string file_id)
        {
            // The stream is not disposed here; the caller takes it over.
            return ClientCall(api => api.FilesManager.DownloadAsync(file_id));
        }

        public Task<ClientResult<BoxFile>> UploadFileAsync(string file_path, BoxFileRequest file_request, string upload_folder_id, string metadata_type, Dictionary<string, object> metadata)
        {
            return ClientCall(async api =>
            {
                // Both fallbacks use IsNullOrEmpty, so an empty string in the request counts as
                // unset. For example, a request with Name "" and path in/a.pdf uploads as a.pdf.
                var parent_id = file_request?.Parent?.Id;
                var request = new BoxFileRequest
                {
                    Name = string.IsNullOrEmpty(file_request?.Name) ? Path.GetFileName(file_path) : file_request.Name,
                    Parent = new BoxRequestEntity { Id = !string.IsNullOrEmpty(parent_id) ? parent_id : !string.IsNullOrEmpty(upload_folder_id) ? upload_folder_id : BoxConstants.ROOT_ID }
                };
                BoxFile file;
                // The file stream is closed as soon as the upload ends, before any metadata is
                // applied.
                using (var stream = File.OpenRead(file_path))
                {
                    file = await api.FilesManager.UploadAsync(request, stream).ConfigureAwait(false);
                }
                // Metadata is applied only when both a template key and values are given. If this
                // step throws, the file stays uploaded while the call returns an error result.
                if (!string.IsNullOrEmpty(metadata_type) && metadata != null)
                {
                    _context.LogDebugMessage(LogLevel.Debug, $"Applying metadata template '{metadata_type}' to file {file.Id}");
                    await api.MetadataManager.CreateFileMetadataAsync(file.Id, metadata, ENTERPRISE, metadata_type).ConfigureAwait(false);
                }
                return file;
            });
        }

        public Task<ClientResult<List<BoxMetadataTemplate>>> GetEnterpriseMetadataTemplatesAsync(CancellationToken cancellation_token = default)
        {
            return ClientCall(async api =>
            {
                // The token is checked only before and after the request and is not passed into
                // it. A cancel made during the request is therefore seen only once the request
                // returns, and the thrown OperationCanceledException becomes a Cancelled result in
                // ClientCall.
                cancellation_token.ThrowIfCancellationRequested();
                var templates = await api.MetadataManager.GetEnterpriseMetadataAsync(ENTERPRISE).ConfigureAwait(false);
                cancellation_token.ThrowIfCancellationRequested();
                return templates.Entries;
            });
        }

        public Task<ClientResult<BoxMetadataTemplate>> GetEnterpriseMetadataTemplateAsync(string template_key, CancellationToken cancellation_token = default)
        {
            return ClientCall(async api =>
            {
                cancellation_token.ThrowIfCancellationRequested();
                var template = await api.MetadataManager.GetMetadataTemplate(ENTERPRISE, template_key).ConfigureAwait(false);
                cancellation_token.ThrowIfCancellationRequested();
                return template;
            });
        }
    }
}
