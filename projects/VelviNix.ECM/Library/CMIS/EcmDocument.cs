/*
 * Wraps one CMIS document in an open session and drives its lifecycle: creating the item,
 * uploading content, downloading it, setting the registered and locked flags, and attaching notes
 * and index relationships. Content uploads skip the DotCMIS content calls and send raw
 * authenticated HTTP PUT append requests instead. UploadContentStream sends the file chunk by
 * chunk through AppendDocumentRequest, then closes with an empty last-chunk request, and each
 * server reply is checked against the running byte total. The shared state is _document. It comes
 * from the constructor or from Create, and CreateNewVersion may swap it for the latest version, so
 * every member that reads it needs one of those to have run first.
 */
using DotCMIS.Binding;
using DotCMIS.Client;
using DotCMIS.Client.Impl;
using DotCMIS.Data;
using DotCMIS.Data.Impl;
using DotCMIS.Enums;
using PriraTor.Connectors.Sdk.Core;
using Interop.LUILib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using System.Net;

namespace PriraTor.Connectors.VelviNix.Ecm.Library.CMIS
{
    // Uploading large files with CMIS 1.1:
    //  o http://docs.alfresco.com/community/concepts/cmis-chunking.html
    //  o http://www.alfresco.com/blog/cmis-1-1-large-file-uploads-removal-file-name-restrictions-secondary-types
    //  o https://groups.google.com/forum/#!topic/dotcmis/iWPitg3voNU
    //  o http://www.community.nuxeo.com/static/cmis/sample_1.html
    internal class EcmDocument
    {
        /// <summary>
        /// Only logger and api_version are checked for null. When document is omitted, Create must
        /// run before any member that reads _document.
        /// </summary>
        public EcmDocument(ILogger logger, ISession session, SessionInfo session_info, TypeDefinitions type_definitions, ApiVersion api_version, IDocument document = null)
        {
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _session = session;
            _sessionInfo = session_info;
            _typeDefinitions = type_definitions;
            _apiVersion = api_version ?? throw new ArgumentNullException(nameof(api_version));
            _document = document;
        }

        /// <summary>
        /// The file is opened before the item is created, so a missing or unreadable file throws
        /// before anything exists on the server. After the item is created, its content is uploaded
        /// in chunks.
        /// </summary>
        public void Create(string file_path, string document_name, long? quick_add_profile_id, int upload_chunk_size)
        {
            var properties = new Dictionary<string, object>();
            // AddProperty uses Dictionary.Add, so adding the same name twice would throw
            // ArgumentException. Each name here is added only once.
            AddProperty(properties, "cmis:objectTypeId", "t1DocumentType");
            AddProperty(properties, "cmis:name", document_name);
            AddProperty(properties, "cmis:typeIdDescription", "Empty");
            // The profile property is sent only when a value is given, so the server never
            // receives a null for it.
            if (quick_add_profile_id.HasValue)
            {
                _logger.LogDebugMessage(LogLevel.DEBUG, $"Setting Quick Add Profile ID = {quick_add_profile_id}");
                AddProperty(properties, "cmis:qapId", quick_add_profile_id);
            }

            _logger.LogDebugMessage(LogLevel.DEBUG, $"Opening file for read '{file_path}'");

            // FileShare.Read lets other processes keep reading the file while it uploads.
            using (var stream = new FileStream(file_path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                _logger.LogDebugMessage(LogLevel.DEBUG, $"Creating document entry");
                // New items are always placed in the repository's root folder.
                var folder_id = new ObjectId(_session.RepositoryInfo.RootFolderId);
                var document_id = _session.CreateItem(properties, folder_id);

                _logger.LogDebugMessage(LogLevel.DEBUG, $"Getting document info");
                // The fetched object is kept as the document for later calls. The cast throws
                // InvalidCastException if the created object is not an IDocument.
                _document = (IDocument)_session.GetObject(document_id);

                var content_stream = new ContentStream();
                content_stream.FileName = Path.GetFileName(file_path);
                content_stream.MimeType = MimeTypes.GetMimeType(Path.GetExtension(file_path));
                content_stream.Stream = stream;
                content_stream.Length = stream.Length;

                _logger.LogDebugMessage(LogLevel.DEBUG, $"Upload file content stream");
                // The upload's first request resets the new item's content, and later chunks are
                // appended to it.
                UploadContentStream(document_id.Id, content_stream, upload_chunk_size);
            }
        }

        /// <summary>
        /// Create a new version of the existing document
        /// </summary>
        public void CreateNewVersion(string file_path, int upload_chunk_size)
        {
            // NOTE: Cannot use CMIS "checkout" / "checkin" methods because IDocument.CheckOut() and IDocument.CheckIn()
            //       will lock the document and createa new version that is always "draft"

            _logger.LogDebugMessage(LogLevel.DEBUG, $"Opening file for read '{file_path}'");

            // Unlike Create, FileShare.None keeps other processes from opening the file while the
            // new content uploads.
            using (var stream = new FileStream(file_path, FileMode.Open, FileAccess.Read, FileShare.None))
            {
                var content_stream = new ContentStream();
                content_stream.FileName = Path.GetFileName(file_path);
                content_stream.MimeType = MimeTypes.GetMimeType(Path.GetExtension(file_path));
                content_stream.Stream = stream;
                content_stream.Length = stream.Length;

                // Caching is off, so the version list fetched below comes from the server rather
                // than a cached copy taken before the upload.
                var operation_context = new OperationContext(
                    filter: null,
                    includeAcls: false,
                    includeAllowableActions: false,
                    includePolicies: false,
                    includeRelationships: IncludeRelationshipsFlag.None,
                    renditionFilter: null,
                    includePathSegments: false,
                    orderBy: "",
                    cacheEnabled: false,
                    maxItemsPerPage: 100);

                // Check-in new document content
                _logger.LogDebugMessage(LogLevel.DEBUG, $"Checking-in document '{_document.Id}' using SetContentStream()");
                // The first append request has reset=true, so it replaces the current content in
                // place of a checkout and checkin.
                UploadContentStream(_document.Id, content_stream, upload_chunk_size);

                // Check whether new version was registered, if so update existing document otherwise CMIS client will be throw a version error.
                if (IsRegistered)
                {
                    // Get new document ID after check-in completed.
                    _logger.LogDebugMessage(LogLevel.DEBUG, $"Finding checked-in document");
                    // _document is replaced so that DocumentId, notes and indexes refer to the
                    // latest version. First throws InvalidOperationException if no returned
                    // version is marked latest.
                    _document = _document.GetAllVersions(operation_context).First(document => document.IsLatestVersion == true);
                    _logger.LogDebugMessage(LogLevel.DEBUG, $"Checked-in document id={_document.Id}, version={_document.VersionLabel}");
                }
            }
        }

        /// <summary>
        /// Logs each property before adding it, so the debug log shows exactly what was sent.
        /// </summary>
        void AddProperty(IDictionary<string, object> properties, string name, object value)
        {
            _logger.LogDebugMessage(LogLevel.DEBUG, $"Setting '{name}' = '{value}'");
            properties.Add(name, value);
        }

        /// <summary>
        /// Worked example with a chunk size of 4 and a 10-byte file: reads of 4, 4 and 2 bytes give
        /// append calls with expected lengths 4, 8 and 10 and reset values true, false and false. A
        /// final call with a null buffer, length 10 and isLastChunk true follows. For an empty file
        /// the loop never runs, and one final call goes out with length 0 and reset true.
        /// </summary>
        void UploadContentStream(string document_id, IContentStream content_stream, int upload_chunk_size)
        {
            if (content_stream == null)
            {
                throw new ArgumentNullException(nameof(content_stream));
            }

            // The buffer is reused on every read. Take(bytes_read) sends only the bytes just read,
            // so a short last read never carries stale bytes from the chunk before.
            var chunk = new byte[upload_chunk_size];
            // Only the first request resets the server content. Every later one appends.
            var overwrite_file = true;
            // A long total keeps the running length correct for files larger than
            // int.MaxValue bytes.
            var file_length = 0L;
            var bytes_read = 0;

            var stream = content_stream.Stream;
            while ((bytes_read = stream.Read(chunk, 0, chunk.Length)) > 0)
            {
                // The running total is the content length the server must report after this chunk.
                file_length += bytes_read;

                AppendDocumentRequest(document_id, content_stream.FileName, chunk.Take(bytes_read).ToArray(), file_length, false, overwrite_file);

                overwrite_file = false;
            }

            // The closing request carries no data and only marks the upload complete. Its reset
            // flag is still true when no chunk was sent.
            AppendDocumentRequest(document_id, content_stream.FileName, null, file_length, true, overwrite_file);
        }

        /// <summary>
        /// Writes the current document's content into an existing folder under the server's file
        /// name and returns the full path written.
        /// </summary>
        public string DownloadFile(string output_folder)
        {
            if (string.IsNullOrEmpty(output_folder))
            {
                throw new ArgumentNullException(nameof(output_folder));
            }

            if (!Directory.Exists(output_folder))
            {
                throw new DirectoryNotFoundException($@"Folder does not exist '{output_folder}'");
            }

            _logger.LogDebugMessage(LogLevel.DEBUG, $"Getting document content stream");
            var stream = _document.GetContentStream();
            // Path.GetFileName drops any directory parts of the server-supplied name.
            var download_file_path = Path.Combine(output_folder, Path.GetFileName(stream.FileName));

            // The written file's parent folder must resolve to the output folder, compared without
            // trailing separators and ignoring case. For example, with output C:\out and the name
            // "..", the path resolves to C:\, whose parent is null and becomes empty, so the
            // request is rejected.
            var output_folder_full = Path.GetFullPath(output_folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            var download_folder_full = (Path.GetDirectoryName(Path.GetFullPath(download_file_path)) ?? string.Empty).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            if (!string.Equals(download_folder_full, output_folder_full, StringComparison.OrdinalIgnoreCase))
            {
                throw new IOException($@"Document file name '{stream.FileName}' does not resolve to a file in folder '{output_folder}'");
            }

            _logger.LogDebugMessage(LogLevel.DEBUG, $"Writing to file '{download_file_path}'");
            // Both streams are disposed when the block ends. FileMode.Create overwrites any
            // existing file with the same name.
            using (var file_reader = stream.Stream)
            using (var file_writer = new FileStream(download_file_path, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
            {
                var buffer = new byte[4096];
                var bytes_read = 0;
                // Copies in 4096-byte blocks until the source stream reports end of data.
                while ((bytes_read = file_reader.Read(buffer, 0, buffer.Length)) != 0)
                {
                    file_writer.Write(buffer, 0, bytes_read);
                }

                _logger.LogDebugMessage(LogLevel.SUPER_DEBUG, "Write content stream completed");
                return download_file_path;
            }
        }

        /// <summary>
        /// Sends one append request and verifies that the content size the server reports matches
        /// new_content_length. A mismatch throws, which stops the whole upload.
        /// </summary>
        private void AppendDocumentRequest(string document_id, string file_name, byte[] buffer, long new_content_length, bool is_last_chunk, bool overwrite_file)
        {
            if (string.IsNullOrEmpty(file_name))
            {
                throw new ArgumentNullException(nameof(file_name), "File name must have a value");
            }

            // Content stream append: http://docs.oasis-open.org/cmis/CMIS/v1.1/os/CMIS-v1.1-os.html#x1-12900012.2.3
            // NOTE: DO NOT add a trailing "/" at the end of the URL
            var request_uri = $"{_sessionInfo.ApiBaseUrl}/content/?id={document_id}&isLastChunk={is_last_chunk}&append=true&reset={overwrite_file}";
            // Booleans interpolated into the query render as "True" or "False".
            var request = WebRequest.CreateHttp(request_uri);
            request.Method = "PUT";

            // The session's own authentication provider signs this raw request, so it carries the
            // same credentials as the DotCMIS calls.
            _session.Binding.GetAuthenticationProvider().Authenticate(request);

            // EscapeDataString percent-encodes reserved characters, so "my file.pdf" is sent as
            // "my%20file.pdf".
            request.Headers.Add(@"Content-Disposition", @"attachment; filename=" + Uri.EscapeDataString(file_name));

            try
            {
                // Data chunks are sent as an octet-stream body of exact length. Only the final
                // request comes with a null buffer, and it takes the other branch.
                if (!is_last_chunk)
                {
                    _logger.LogDebugMessage(LogLevel.DEBUG, $"Uploading data to '{request_uri}' Size={buffer?.Length} bytes");

                    request.ContentType = "application/octet-stream";
                    request.ContentLength = buffer.Length;

                    using (var stream = request.GetRequestStream())
                    {
                        stream.Write(buffer, 0, buffer.Length);
                    }
                }
                else
                {
                    _logger.LogDebugMessage(LogLevel.SUPER_DEBUG, $"Uploading values to '{request_uri}'");

                    // The final request has an empty body. Its query string alone tells the server
                    // the upload is complete.
                    request.ContentType = "application/x-www-form-urlencoded";
                    request.ContentLength = 0;
                }

                // Extract ID and value from XML response
                using (var response = request.GetResponse())
                using (var response_stream = response.GetResponseStream())
                {
                    // Only the root's direct children are read, matched by local name so
                    // namespaces are ignored. Malformed date or length values make Parse throw
                    // FormatException.
                    var document = XDocument.Load(response_stream);

                    string id = null;
                    DateTime? updated = null;
                    long? content_length = null;

                    foreach (var element in document.Root.Elements())
                    {
                        switch (element.Name.LocalName)
                        {
                            case @"id":
                                id = element.Value;
                                break;
                            case @"updated":
                                updated = DateTime.Parse(element.Value);
                                break;
                            case @"content":
                                content_length = long.Parse(element.Value);
                                break;
                        }
                    }

                    _logger.LogDebugMessage(LogLevel.DEBUG, $"Append response: Id=\"{id}\" Updated=\"{updated}\" ContentSize=\"{content_length}\"");

                    // Check that the file length has been correctly uploaded to the server
                    if (new_content_length != content_length)
                    {
                        throw new Exception($"Upload file content length on server after append is invalid: Current={content_length} Expected={new_content_length}");
                    }
                }
            }
            catch (WebException we) when (we.Status == WebExceptionStatus.ProtocolError)
            {
                LogWebExceptionDetails(we);
                throw;
            }
        }

        /// <summary>
        /// Logs the failed request's method, status, every header and, when one is present, the
        /// body, then disposes the response.
        /// </summary>
        private void LogWebExceptionDetails(WebException ex)
        {
            using (var wr_response = (HttpWebResponse)ex.Response)
            {
                _logger.LogDebugMessage(LogLevel.ERROR, $"{wr_response.Method} request failed with status: {wr_response.StatusCode} Code={wr_response.StatusDescription}");
                foreach (string key in wr_response.Headers.Keys)
                {
                    _logger.LogDebugMessage(LogLevel.ERROR, $"Header: {key}={wr_response.Headers[key]}");
                }

                // The body is read only when its length is known and positive. A length of -1,
                // meaning unknown, skips it.
                if (wr_response.ContentLength > 0)
                {
                    // UTF-8 is used when the response names no encoding.
                    var encoding = string.IsNullOrEmpty(wr_response.ContentEncoding)
                        ? System.Text.Encoding.UTF8
                        : System.Text.Encoding.GetEncoding(wr_response.ContentEncoding);

                    using (var stream = wr_response.GetResponseStream())
                    using (var reader = new StreamReader(stream, encoding))
                    {
                        _logger.LogDebugMessage(LogLevel.ERROR, $"Response: {reader.ReadToEnd()}");
                    }
                }
            }
        }

        /// <summary>
        /// Sets the registered flag in whatever form the type definition declares: boolean true, or
        /// the string "True". With refresh, the local object reloads afterwards.
        /// </summary>
        public void Register()
        {
            var properties = new Dictionary<string, object>();

            // Uses boolean type, or string type depending on the underlying ECM version;
            var registered_property = _typeDefinitions.Get("t1DocumentType").GetProperty("cmis:registered");
            if (registered_property.PropertyType == DotCMIS.Enums.PropertyType.Boolean)
            {
                properties.Add("cmis:registered", true);
            }
            else
            {
                properties.Add("cmis:registered", "True");
            }

            _logger.LogDebugMessage(LogLevel.DEBUG, $"Registering document");
            _document.UpdateProperties(properties, refresh: true);
        }

        public void Lock()
        {
            var properties = new Dictionary<string, object>();
            // The value is a long, 1L, which matches an integer-typed property.
            properties.Add("cmis:lockedSeq", 1L);

            _logger.LogDebugMessage(LogLevel.DEBUG, $"Locking document");
            _document.UpdateProperties(properties, refresh: true);
        }

        /// <summary>
        /// Creates a separate note item in the root folder that points at the current document's
        /// id. The new note's id is not kept.
        /// </summary>
        public void AddNote(string name, string description)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException(nameof(name), "Document note must have a name");
            }

            if (string.IsNullOrEmpty(description))
            {
                throw new ArgumentNullException(nameof(description), "Document note must have a description");
            }

            var folder_id = new ObjectId(_session.RepositoryInfo.RootFolderId);
            var properties = new Dictionary<string, object>();
            properties.Add("cmis:name", name);
            properties.Add("cmis:description", description);
            properties.Add("cmis:documentId", _document.Id);
            properties.Add("cmis:objectTypeId", "t1documentnotetype");

            _logger.LogDebugMessage(LogLevel.DEBUG, $"Creating document note '{name}'");
            _session.CreateItem(properties, folder_id);
        }

        /// <summary>
        /// Location indexes link the document itself to the index entry. Every other index links
        /// the document's set, as a folder, to the entry.
        /// </summary>
        public void AddIndex(string index_id)
        {
            if (string.IsNullOrEmpty(index_id))
            {
                throw new ArgumentNullException(nameof(index_id), "Index ID is null");
            }

            if (IsLocationIndex(index_id))
            {
                // NOTE: When CREATING the initial index, cmis:documentCopyRelationship is
                //       document-to-indexentry only NOT folder-to-indexentry
                // REASON; TRIM returns 500 error if a document is linked to a folder
                var properties_initial_index = new Dictionary<string, object>();
                properties_initial_index.Add("cmis:objectTypeId", ObjectTypes.DocumentCopyRelationship);
                // The source uses the document's own cmis:documentId value, prefixed with
                // "document-".
                properties_initial_index.Add("cmis:sourceId", $"document-{DocumentId}");
                properties_initial_index.Add("cmis:targetId", $"indexentry-{index_id}");

                _logger.LogDebugMessage(LogLevel.DEBUG, $"Creating initial document copy relationship '{index_id}'");
                _session.CreateRelationship(properties_initial_index);
            }
            else
            {
                var properties_index = new Dictionary<string, object>();
                properties_index.Add("cmis:objectTypeId", "t1IndexEntryRelationshipType");
                properties_index.Add("cmis:sourceId", $"folder-{DocumentSetId}"); // NOTE: must use DocumentSetId which equals 'folder-####'
                properties_index.Add("cmis:targetId", $"indexentry-{index_id}");

                _logger.LogDebugMessage(LogLevel.DEBUG, $"Creating index relationship '{index_id}'");
                _session.CreateRelationship(properties_index);
            }
        }

        /// <summary>
        /// Returns TRUE is an indexes ID refers to a Location Index (ID=xxx-19), otherwise FALSE.
        /// </summary>
        private static bool IsLocationIndex(string index_id)
        {
            // NOTE: Location indexes are in the format 5-19, such that -19 is the type definition code for
            //       a location index;
            return index_id.EndsWith("-19", StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Every key is checked against the document type before anything is sent, so one unknown
        /// key throws and nothing is updated. An empty dictionary passes the check and is still
        /// sent.
        /// </summary>
        public void UpdateProperties(Dictionary<string, object> properties)
        {
            if (properties == null)
            {
                throw new ArgumentNullException(nameof(properties));
            }

            var type_definition = _typeDefinitions.Get("t1DocumentType");

            // Validate that the input properties exist
            foreach (var key in properties.Keys)
            {
                _logger.LogDebugMessage(LogLevel.DEBUG, $"Setting '{key}' = '{properties[key]}'");

                if (!type_definition.HasProperty(key))
                {
                    throw new Exception($"Document property '{key}' does not exist");
                }
            }

            _logger.LogDebugMessage(LogLevel.DEBUG, $"Updating document properties");
            _document.UpdateProperties(properties, refresh: true);
        }

        /// <summary>
        /// Reads from the locally held document object, so the value reflects its last fetch or
        /// refresh.
        /// </summary>
        public string DocumentId
        {
            get { return _document.GetProperty("cmis:documentId").ValueAsString; }
        }

        public string DocumentSetId
        {
            get { return _document.GetProperty("cmis:documentSetId").ValueAsString; }
        }

        /// <summary>
        /// Reads the flag in the same two forms that Register writes.
        /// </summary>
        public bool IsRegistered
        {
            get
            {
                var registered_property = _typeDefinitions.Get("t1DocumentType").GetProperty("cmis:registered");
                var registered_value = _document.GetProperty("cmis:registered");

                // Uses boolean type, or string type depending on the underlying ECM version;
                bool registered;
                if (registered_property.PropertyType == DotCMIS.Enums.PropertyType.Boolean)
                {
                    // A null boolean value counts as not registered.
                    registered = Convert.ToBoolean(registered_value.Value ?? false);
                }
                else
                {
                    // The string form matches "True" in any letter case.
                    registered = string.Equals(registered_value.ValueAsString, "True", StringComparison.InvariantCultureIgnoreCase);
                }

                return registered;
            }
        }

        /// <summary>
        /// _document is the only field that changes. Create and CreateNewVersion reassign it, and
        /// most public members read it.
        /// </summary>
        readonly ILogger _logger;
        readonly ISession _session;
        readonly SessionInfo _sessionInfo;
        readonly TypeDefinitions _typeDefinitions;
        readonly ApiVersion _apiVersion;
        IDocument _document;
    }
}
