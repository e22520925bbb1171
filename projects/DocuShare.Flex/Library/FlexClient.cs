/*
 * Talks to a document server's XML REST API. Each public method wraps its work in Call, which
 * turns any exception into a logged error result. Each method builds a relative path, which
 * SendAsync resolves against the service URL through an HttpClient running over the login handler.
 * SendAsync throws ApiException for any error status, so a failing request ends its method at that
 * point. Answers are read with XmlSerializer, each object as the model type its class attribute
 * names, and requests are serialised the same way, with file uploads sent as multipart bodies.
 * Composite operations such as bulk download and amend reuse the public single-object methods,
 * each of which runs its own Call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using PriraTor.Connectors.DocuShare.Flex.Library.Exceptions;
using PriraTor.Connectors.DocuShare.Flex.Library.Models;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.DocuShare.Flex.Library
{
    /// <summary>
    /// REST client of a DocuShare Flex server: objects are XML under {service url}/object/{handle}
    /// (children, content, versions), with root, classes, search and login beside them. Every call
    /// returns a result; failures are logged and carry the server's error text.
    /// </summary>
    public class FlexClient : IFlexClient
    {
        /// <summary>
        /// Class names the server uses for these objects; ReadObject maps them to model types, and
        /// searches filter on them.
        /// </summary>
        private const string FOLDER_CLASS = "com.xerox.xcm.falcon.Folder";
        private const string DOCUMENT_CLASS = "com.xerox.xcm.falcon.Document";
        private const string VERSION_CLASS = "com.xerox.xcm.falcon.Version";
        private const string USER_CLASS = "User";

        private readonly Uri _baseUri;
        private readonly IContextBase _context;
        /// <summary>
        /// The login handler is the HttpClient's message handler, so every request passes through
        /// it, and it is also what ConnectAsync asks to log in.
        /// </summary>
        private readonly LoginAuthenticationHandler _authenticationHandler;
        private readonly HttpClient _httpClient;

        public FlexClient(Uri service_url, IContextBase context, LoginAuthenticationHandler authentication_handler)
        {
            // Normalised once so that every relative path resolves below the service path.
            _baseUri = BaseUri(service_url);
            _context = context;
            _authenticationHandler = authentication_handler;
            _httpClient = new HttpClient(authentication_handler);
        }

        /// <summary>
        /// When set, LogMessage goes here instead of to the context; ExceptionLoggerCallback does
        /// the same for exceptions.
        /// </summary>
        public FlexClientLogger LoggerCallback { get; set; }

        public FlexClientExceptionLogger ExceptionLoggerCallback { get; set; }

        /// <summary>
        /// Set only by ConnectAsync and Disconnect; requests are sent whatever its value.
        /// </summary>
        public bool IsConnected { get; private set; }

        /// <summary>
        /// The service URL with a closing slash, so relative paths go below it.
        /// </summary>
        internal static Uri BaseUri(Uri service_url)
        {
            // For example, a service URL ending in /svc becomes /svc/, so "root" resolves to
            // /svc/root. Without the slash, Uri resolution would replace the last segment.
            return service_url.AbsoluteUri.EndsWith("/") ? service_url : new Uri(service_url.AbsoluteUri + "/");
        }

        /// <summary>
        /// The text of an error answer (&lt;error&gt;text&lt;/error&gt;), else the status line.
        /// </summary>
        internal static string ErrorText(HttpResponseMessage response, string body)
        {
            try
            {
                // Any XML body yields its whole text content, not only the content of an error
                // element. A body that does not parse falls back to a status line such as "404 Not
                // Found".
                return XElement.Parse(body).Value;
            }
            catch (Exception)
            {
                return $"{(int)response.StatusCode} {response.ReasonPhrase}";
            }
        }

        public void LogMessage(LogLevel log_level, string message)
        {
            if (LoggerCallback != null)
            {
                LoggerCallback(log_level, message);
            }
            else
            {
                _context.LogDebugMessage(log_level, message);
            }
        }

        public void LogException(LogLevel log_level, Exception ex, bool log_inner_exceptions = false)
        {
            if (ExceptionLoggerCallback != null)
            {
                ExceptionLoggerCallback(log_level, ex, log_inner_exceptions);
            }
            else
            {
                _context.LogException(log_level, ex, log_inner_exceptions);
            }
        }

        public Task<FlexClientResult> ConnectAsync()
        {
            return Call(async () =>
            {
                // LoginAsync gives null on success, else the error text. IsConnected follows each
                // attempt, so a failed login clears it.
                var error = await _authenticationHandler.LoginAsync().ConfigureAwait(false);
                IsConnected = error == null;
                return IsConnected ? FlexClientResult.Ok() : FlexClientResult.Error(error);
            });
        }

        public void Disconnect()
        {
            // Only clears the flag; the handler and the HttpClient are left as they are.
            IsConnected = false;
        }

        public Task<FlexClientResult<string>> CreateFolderAsync(string parent_handle, string title)
        {
            return Call(async () =>
            {
                // Only the class and the title are sent; the server's answer is read for the new
                // folder's handle.
                var request = new ObjectCreateRequest<Folder>
                {
                    Object = new Folder { Class = FOLDER_CLASS, Displayable = new Displayable { Title = title } }
                };
                // Posting to the parent's children collection creates the object inside that
                // parent.
                var body = await SendTextAsync(HttpMethod.Post, ObjectPath(parent_handle, "children"), XmlContent(request)).ConfigureAwait(false);
                return FlexClientResult<string>.Ok(ReadHandle(body));
            });
        }

        /// <summary>
        /// Writes the content under the name the server gives it, as "name (n).ext" when that file
        /// exists, and returns the file's path.
        /// </summary>
        public Task<FlexClientResult<string>> DownloadFileAsync(string file_id, string output_directory, bool delete_server_file = false)
        {
            return Call(async () =>
            {
                string file_path;
                // The response is disposed once the bytes are written, before any delete request
                // is sent.
                using (var response = await SendAsync(HttpMethod.Get, ObjectPath(file_id, "content")).ConfigureAwait(false))
                {
                    var disposition = response.Content.Headers.ContentDisposition;
                    // Names are tried in order: the encoded filename*, then filename, then the
                    // handle. Quotes are trimmed, and GetFileName drops any directory part, so the
                    // file stays in output_directory.
                    var file_name = Path.GetFileName((disposition?.FileNameStar ?? disposition?.FileName ?? file_id).Trim('"'));
                    file_path = FileSystemUtil.GenerateVersionedFilePath(Path.Combine(output_directory, file_name));
                    // The whole content is buffered in memory before it is written.
                    File.WriteAllBytes(file_path, await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false));
                }

                LogMessage(LogLevel.Debug, $"Downloaded {file_id} to {file_path}");
                // The delete runs only after the file is on disk. If the delete fails, the local
                // file remains but an error result is returned.
                if (delete_server_file)
                {
                    var deleted = await DeleteObjectAsync(file_id).ConfigureAwait(false);
                    if (!deleted.Success)
                    {
                        return FlexClientResult<string>.Error(deleted.ErrorMessage);
                    }
                }

                return FlexClientResult<string>.Ok(file_path);
            });
        }

        /// <summary>
        /// Downloads the folder's documents whose titles match one of the "|"-separated download
        /// wildcards (all when there are none), at most file_count_limit of them (0: no limit). With
        /// delete_server_file, the documents matching the delete wildcards are then deleted, or the
        /// downloaded ones when there are no delete wildcards.
        /// </summary>
        public Task<FlexClientResult<IList<string>>> DownloadFilesAsync(string folder_id, string download_matching_wildcards,
            string delete_matching_wildcards, string output_directory, bool delete_server_file, int file_count_limit)
        {
            return Call<IList<string>>(async () =>
            {
                // Only Document children are considered; folders and other objects in the folder
                // are neither downloaded nor deleted.
                var documents = (await ReadChildrenAsync(folder_id).ConfigureAwait(false)).OfType<Document>().ToList();
                // Matching returns null when no wildcard is given, which here means every
                // document. An empty list instead means wildcards were given but none matched, and
                // then nothing is downloaded.
                var downloads = Matching(documents, download_matching_wildcards) ?? documents;
                if (file_count_limit > 0)
                {
                    // The limit is applied after filtering, in the order the server listed the
                    // children. For example, 10 matches with a limit of 3 download the first 3.
                    downloads = downloads.Take(file_count_limit).ToList();
                }

                var file_paths = new List<string>();
                foreach (var document in downloads)
                {
                    // Each download uses the default of no delete, so deletes happen only in the
                    // pass below, after every download has succeeded.
                    var downloaded = await DownloadFileAsync(document.Handle, output_directory).ConfigureAwait(false);
                    if (!downloaded.Success)
                    {
                        // The first failure stops the loop, and the result carries only that
                        // error; files already written stay on disk.
                        return FlexClientResult<IList<string>>.Error(downloaded.ErrorMessage);
                    }

                    file_paths.Add(downloaded.Value);
                }

                if (delete_server_file)
                {
                    // Delete wildcards are matched against every document in the folder, so
                    // documents that were never downloaded can be deleted. With no delete
                    // wildcards, only the downloaded documents are deleted.
                    foreach (var document in Matching(documents, delete_matching_wildcards) ?? downloads)
                    {
                        var deleted = await DeleteObjectAsync(document.Handle).ConfigureAwait(false);
                        if (!deleted.Success)
                        {
                            return FlexClientResult<IList<string>>.Error(deleted.ErrorMessage);
                        }
                    }
                }

                return FlexClientResult<IList<string>>.Ok(file_paths);
            });
        }

        /// <summary>
        /// The documents whose titles match a "|"-separated wildcard; null when there is none.
        /// </summary>
        private static List<Document> Matching(List<Document> documents, string wildcards)
        {
            // For example, "*.pdf| inv* |" gives the two patterns *.pdf and inv*: empty pieces are
            // dropped and each piece is trimmed.
            var patterns = (wildcards ?? "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).Select(x => new WildcardPattern(x.Trim())).ToList();
            return patterns.Count == 0 ? null : documents.Where(x => patterns.Any(p => p.IsMatch(x.Displayable?.Title))).ToList();
        }

        public string[] FormatPropertyItems(List<TypeMenuItemsItem> prop_items)
        {
            return prop_items.Select(x => x.Value).ToArray();
        }

        /// <summary>
        /// The whole schema, or only the named class.
        /// </summary>
        public Task<FlexClientResult<Classes>> GetClasses(string class_id = null)
        {
            return Call(async () => FlexClientResult<Classes>.Ok(await ReadClassesAsync(class_id).ConfigureAwait(false)));
        }

        public Task<FlexClientResult<List<Mixin>>> GetClassPropertiesAsync(string class_name)
        {
            return Call(async () =>
                FlexClientResult<List<Mixin>>.Ok((await ReadClassesAsync(class_name).ConfigureAwait(false)).Items.SelectMany(x => x.Mixins).ToList()));
        }

        public Task<FlexClientResult<List<FoundObject>>> GetFolderChildrenAsync(string folder_handle, bool browsing_files = true)
        {
            return Call(async () =>
            {
                var children = await ReadChildrenAsync(folder_handle).ConfigureAwait(false);
                // With browsing_files false only documents are left out; folders and every other
                // kind are kept.
                return FlexClientResult<List<FoundObject>>.Ok(children.Where(x => browsing_files || !(x is Document)).ToList());
            });
        }

        /// <summary>
        /// The document class and the classes derived from it.
        /// </summary>
        public Task<FlexClientResult<List<string>>> GetDocumentClassesAsync()
        {
            return Call(async () =>
            {
                var classes = (await ReadClassesAsync(null).ConfigureAwait(false)).Items;
                // Walks up the superclass chain by name, and a class whose superclass is absent
                // from the schema ends the walk with false. For example, class A whose superclass
                // is the document class is kept, and so is class B whose superclass is A.
                bool IsDocumentClass(DocumentType type)
                {
                    for (; type != null; type = classes.FirstOrDefault(x => x.Name == type.Superclass))
                    {
                        if (type.Name == DOCUMENT_CLASS)
                        {
                            return true;
                        }
                    }

                    return false;
                }

                return FlexClientResult<List<string>>.Ok(classes.Where(IsDocumentClass).Select(x => x.Name).ToList());
            });
        }

        /// <summary>
        /// Every menu property of the schema as "class||property".
        /// </summary>
        public Task<FlexClientResult<List<string>>> GetMenuPropertiesFromSchemaAsync()
        {
            return Call(async () =>
            {
                var classes = (await ReadClassesAsync(null).ConfigureAwait(false)).Items;
                // Only properties whose type is menu, in any letter case, are kept. Distinct
                // removes the duplicates that arise when one property appears under several mixins
                // of a class.
                var menus = from type in classes
                            from mixin in type.Mixins
                            from property in mixin.Properties
                            where string.Equals(property.Type?.Dstype, "menu", StringComparison.OrdinalIgnoreCase)
                            select type.Name + "||" + property.Name;
                return FlexClientResult<List<string>>.Ok(menus.Distinct().ToList());
            });
        }

        public Task<FlexClientResult<RootFolder>> GetRootInfoAsync()
        {
            return Call(async () => FlexClientResult<RootFolder>.Ok(await ReadRootAsync().ConfigureAwait(false)));
        }

        public Task<FlexClientResult<T>> GetObjectInfoAsync<T>(string handle) where T : FoundObject
        {
            return Call(async () =>
            {
                // An empty handle is answered without a request, because ObjectPath would
                // otherwise address "object/".
                if (string.IsNullOrEmpty(handle))
                {
                    return FlexClientResult<T>.Error("No object handle given");
                }

                // The answer's root element is the object itself. An object read as a type other
                // than T is returned as an error result, not thrown.
                var found = ReadObject(XElement.Parse(await SendTextAsync(HttpMethod.Get, ObjectPath(handle)).ConfigureAwait(false)));
                return found is T value ? FlexClientResult<T>.Ok(value) : FlexClientResult<T>.Error($"{handle} is not a {typeof(T).Name}");
            });
        }

        public Task<FlexClientResult<List<TypeMenuItemsItem>>> GetPropertyMenuItemsAsync(string class_name, string property_name)
        {
            return Call(async () =>
            {
                // Across all mixins of the class, the first property with that name wins; a
                // property without menu items gives an empty list.
                var property = (await ReadClassesAsync(class_name).ConfigureAwait(false)).Items
                    .SelectMany(x => x.Mixins).SelectMany(x => x.Properties).FirstOrDefault(x => x.Name == property_name);
                return property == null
                    ? FlexClientResult<List<TypeMenuItemsItem>>.Error($"Property '{property_name}' not found in '{class_name}'")
                    : FlexClientResult<List<TypeMenuItemsItem>>.Ok(property.Type?.MenuItems ?? new List<TypeMenuItemsItem>());
            });
        }

        public Task<FlexClientResult<List<Models.Version>>> GetVersionsAsync(string file_id)
        {
            // Children of the versions answer that do not read as Version are dropped.
            return Call(async () =>
                FlexClientResult<List<Models.Version>>.Ok(ReadObjects(await SendTextAsync(HttpMethod.Get, ObjectPath(file_id, "versions")).ConfigureAwait(false)).OfType<Models.Version>().ToList()));
        }

        public Task<FlexClientResult<List<Folder>>> SearchFoldersAsync(List<SearchParameter> search_params, string root = "", int max_items = 200)
        {
            return SearchAsync<Folder>(search_params, root, max_items, FOLDER_CLASS);
        }

        public Task<FlexClientResult<List<Document>>> SearchDocumentsAsync(List<SearchParameter> search_params, string root = "", int max_items = 200)
        {
            return SearchAsync<Document>(search_params, root, max_items, DOCUMENT_CLASS);
        }

        public Task<FlexClientResult<List<FoundObject>>> SearchForFoldersOrDocumentsAsync(List<SearchParameter> search_params, string root = "", int max_items = 200)
        {
            return SearchAsync<FoundObject>(search_params, root, max_items, FOLDER_CLASS, DOCUMENT_CLASS);
        }

        public Task<FlexClientResult<List<User>>> SearchUsersAsync(List<SearchParameter> search_params, int max_items = 200)
        {
            // Users are searched without a root.
            return SearchAsync<User>(search_params, "", max_items, USER_CLASS);
        }

        /// <summary>
        /// Searches below root for objects of one of the classes that meet every parameter: a Custom
        /// parameter matches its Property, the others the property their search type names
        /// (Title: "title").
        /// </summary>
        private Task<FlexClientResult<List<T>>> SearchAsync<T>(List<SearchParameter> search_params, string root, int max_items, params string[] classes)
        {
            return Call(async () =>
            {
                // The condition is an And of one Or over the classes plus one equality per
                // parameter. For example, two classes and a Title parameter give
                // And(Or(class=folder, class=document), title=term).
                var condition = new And
                {
                    Conditions = new List<BaseSearchCondition>
                    {
                        new Or { Conditions = classes.Select(x => (BaseSearchCondition)SearchCondition.Make<Eq>("class", x)).ToList() }
                    }
                };
                foreach (var search_param in search_params)
                {
                    var name = search_param.SearchType.ToString();
                    // Only the first letter is lowered, so a type name of several words keeps its
                    // inner capitals.
                    var field = search_param.SearchType == SearchTypes.Custom ? search_param.Property : char.ToLowerInvariant(name[0]) + name.Substring(1);
                    condition.Conditions.Add(SearchCondition.Make<Eq>(field, search_param.Term));
                }

                // root and max travel in the query string and the condition as the XML body; a
                // null root is sent as an empty value.
                var body = await SendTextAsync(HttpMethod.Post, $"search?root={Uri.EscapeDataString(root ?? "")}&max={max_items}", XmlContent(condition)).ConfigureAwait(false);
                // Results that do not read as T are dropped.
                return FlexClientResult<List<T>>.Ok(ReadObjects(body).OfType<T>().ToList());
            });
        }

        /// <summary>
        /// Creates a document in the folder with the file as its content; file carries its type and
        /// properties (a plain document when null). Returns the new document's handle.
        /// </summary>
        public Task<FlexClientResult<string>> UploadFileAsync(string file_path, string upload_folder_id, Document file = null)
        {
            return Call(async () =>
            {
                // The given document is sent as the request's object, so its class and properties
                // become those of the new document; null gives the plain document class.
                var request = new ObjectCreateRequest<Document> { Object = file ?? new Document { Class = DOCUMENT_CLASS } };
                // UploadContent reads the whole file into memory before the request is sent, so a
                // missing file throws there and becomes an error result.
                var body = await SendTextAsync(HttpMethod.Post, ObjectPath(upload_folder_id, "children"), UploadContent(request, file_path)).ConfigureAwait(false);
                LogMessage(LogLevel.Debug, $"Uploaded {file_path} to {upload_folder_id}");
                return FlexClientResult<string>.Ok(ReadHandle(body));
            });
        }

        public Task<FlexClientResult<string>> AppendNewFileAsync(IDocumentToolsBase tools, string file_handle, string file_path,
            string folder_handle, Document new_metadata)
        {
            // The merged file is the downloaded copy, so the new document is uploaded under the
            // server's file name. The original document is left in place.
            return AmendAsync(tools, file_handle, file_path, MergeActions.End, merged => UploadFileAsync(merged, folder_handle, new_metadata));
        }

        public Task<FlexClientResult<string>> AppendReplaceFileAsync(IDocumentToolsBase tools, string file_handle, string file_path, string comment = null)
        {
            // The replace variants add the merged file as a new version of the same document
            // instead of creating a document.
            return AmendAsync(tools, file_handle, file_path, MergeActions.End, merged => ReplaceFileAsync(tools, file_handle, merged, comment));
        }

        public Task<FlexClientResult<string>> PrependNewFileAsync(IDocumentToolsBase tools, string file_handle,
            string file_path, string folder_handle, Document new_metadata)
        {
            return AmendAsync(tools, file_handle, file_path, MergeActions.Beginning, merged => UploadFileAsync(merged, folder_handle, new_metadata));
        }

        public Task<FlexClientResult<string>> PrependReplaceFileAsync(IDocumentToolsBase tools, string file_handle, string file_path, string comment = null)
        {
            return AmendAsync(tools, file_handle, file_path, MergeActions.Beginning, merged => ReplaceFileAsync(tools, file_handle, merged, comment));
        }

        /// <summary>
        /// Adds the file as the document's new preferred version; returns the document's handle.
        /// </summary>
        public Task<FlexClientResult<string>> ReplaceFileAsync(IDocumentToolsBase tools, string file_handle, string file_path, string comment = null)
        {
            return Call(async () =>
            {
                var request = new VersionCreateRequest
                {
                    UpdatePreferred = true,
                    Object = new Models.Version { Versionable = new Versionable { VersionDescription = comment } }
                };
                // The handle in the answer belongs to the new version and is used only in the log
                // line.
                var body = await SendTextAsync(HttpMethod.Post, ObjectPath(file_handle, "versions"), UploadContent(request, file_path)).ConfigureAwait(false);
                LogMessage(LogLevel.Debug, $"Added version {ReadHandle(body)} to {file_handle}");
                return FlexClientResult<string>.Ok(file_handle);
            });
        }

        /// <summary>
        /// Downloads the document, merges the file into it (at its beginning or end) and passes the
        /// merged copy to upload.
        /// </summary>
        private Task<FlexClientResult<string>> AmendAsync(IDocumentToolsBase tools, string file_handle, string file_path, MergeActions action,
            Func<string, Task<FlexClientResult<string>>> upload)
        {
            return Call(async () =>
            {
                if (tools == null)
                {
                    // Checked before the temporary folder is made, so an early return leaves
                    // nothing to clean up.
                    return FlexClientResult<string>.Error("No document tools to merge the documents with");
                }

                // Each call gets its own temporary folder, which keeps concurrent amends apart and
                // lets the finally block remove everything at once.
                var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                try
                {
                    var existing = await DownloadFileAsync(file_handle, folder).ConfigureAwait(false);
                    if (!existing.Success)
                    {
                        // The download's own error result is returned unchanged.
                        return existing;
                    }

                    // file_path is merged into the downloaded copy, and the path of that copy is
                    // what upload receives.
                    if (!tools.MergeDocuments(file_path, existing.Value, action))
                    {
                        return FlexClientResult<string>.Error($"Unable to merge {file_path} with {file_handle}");
                    }

                    // The upload is awaited inside the try because the finally block deletes the
                    // folder holding the merged file.
                    return await upload(existing.Value).ConfigureAwait(false);
                }
                finally
                {
                    Directory.Delete(folder, true);
                }
            });
        }

        public Task<FlexClientResult> DeleteObjectAsync(string object_id)
        {
            return Call(async () =>
            {
                (await SendAsync(HttpMethod.Delete, ObjectPath(object_id)).ConfigureAwait(false)).Dispose();
                LogMessage(LogLevel.Debug, $"Deleted {object_id}");
                return FlexClientResult.Ok();
            });
        }

        public Task<FlexClientResult> RenameObjectAsync(string new_name, string object_id)
        {
            return Call(async () =>
            {
                // A Folder request carries the new title whatever the object's kind; only
                // Displayable.Title is set in the body.
                var request = new ObjectCreateRequest<Folder> { Object = new Folder { Displayable = new Displayable { Title = new_name } } };
                (await SendAsync(new HttpMethod("PATCH"), ObjectPath(object_id), XmlContent(request)).ConfigureAwait(false)).Dispose();
                return FlexClientResult.Ok();
            });
        }

        /// <summary>
        /// Each public method runs through one of these two overloads, so no exception leaves those
        /// methods; the error result carries the exception's message.
        /// </summary>
        private async Task<FlexClientResult> Call(ParamsAction action)
        {
            try
            {
                return await action().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                LogException(LogLevel.Error, ex);
                return FlexClientResult.Error(ex.Message);
            }
        }

        private async Task<FlexClientResult<T>> Call<T>(ParamsAction<T> action)
        {
            try
            {
                return await action().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                LogException(LogLevel.Error, ex);
                return FlexClientResult<T>.Error(ex.Message);
            }
        }

        private static string ObjectPath(string handle, string part = null)
        {
            // The handle is escaped so that characters such as '/' or '#' stay inside one path
            // segment. For example, handle "a-1" with part "content" gives object/a-1/content.
            return "object/" + Uri.EscapeDataString(handle) + (part == null ? "" : "/" + part);
        }

        /// <summary>
        /// Sends the request; an error status throws an ApiException with the server's text.
        /// </summary>
        private async Task<HttpResponseMessage> SendAsync(HttpMethod method, string path, HttpContent content = null)
        {
            // Resolving path against _baseUri depends on the base ending in '/'; the query string
            // of a search path passes through unchanged.
            var request = new HttpRequestMessage(method, new Uri(_baseUri, path)) { Content = content };
            LogMessage(LogLevel.Trace, $"{method} {request.RequestUri}");
            var response = await _httpClient.SendAsync(request).ConfigureAwait(false);
            if (!response.IsSuccessStatusCode)
            {
                // The body is read before disposal so that the exception can carry both the parsed
                // text and the raw body.
                var body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                response.Dispose();
                throw new ApiException(response.StatusCode, ErrorText(response, body), body);
            }

            // A successful response is returned undisposed, and each caller disposes it.
            return response;
        }

        private async Task<string> SendTextAsync(HttpMethod method, string path, HttpContent content = null)
        {
            using (var response = await SendAsync(method, path, content).ConfigureAwait(false))
            {
                return await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            }
        }

        private async Task<List<FoundObject>> ReadChildrenAsync(string folder_handle)
        {
            // A missing handle means the root, which costs one extra request to get the root's id.
            if (string.IsNullOrEmpty(folder_handle))
            {
                folder_handle = (await ReadRootAsync().ConfigureAwait(false)).Id;
            }

            return ReadObjects(await SendTextAsync(HttpMethod.Get, ObjectPath(folder_handle, "children")).ConfigureAwait(false));
        }

        private async Task<RootFolder> ReadRootAsync()
        {
            return Read<RootFolder>(await SendTextAsync(HttpMethod.Get, "root").ConfigureAwait(false));
        }

        private async Task<Classes> ReadClassesAsync(string class_name)
        {
            // Without a name the whole schema is read; a name is escaped into one path segment.
            var path = string.IsNullOrEmpty(class_name) ? "classes" : "classes/" + Uri.EscapeDataString(class_name);
            return Read<Classes>(await SendTextAsync(HttpMethod.Get, path).ConfigureAwait(false));
        }

        private static T Read<T>(string xml)
        {
            return (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));
        }

        /// <summary>
        /// Every create answers &lt;data&gt;&lt;handle&gt;, the shape of a version create's answer.
        /// </summary>
        private static string ReadHandle(string xml)
        {
            return Read<VersionCreateResponse>(xml).Handle;
        }

        private static List<FoundObject> ReadObjects(string xml)
        {
            // Each child element of the answer's root element is read as one object; the root
            // element itself is not read.
            return XElement.Parse(xml).Elements().Select(ReadObject).ToList();
        }

        /// <summary>
        /// Reads an object as the type its class names: a User element, a folder, document or
        /// version; any other class as a plain FoundObject.
        /// </summary>
        private static FoundObject ReadObject(XElement element)
        {
            // A User element is read as User unless its class attribute names one of the three
            // classes. A missing class attribute matches no case.
            var type = element.Name.LocalName == USER_CLASS ? typeof(User) : typeof(FoundObject);
            switch ((string)element.Attribute("class"))
            {
                case FOLDER_CLASS:
                    type = typeof(Folder);
                    break;
                case DOCUMENT_CLASS:
                    type = typeof(Document);
                    break;
                case VERSION_CLASS:
                    type = typeof(Models.Version);
                    break;
            }

            using (var reader = element.CreateReader())
            {
                return (FoundObject)new XmlSerializer(type).Deserialize(reader);
            }
        }

        private static HttpContent XmlContent(object request)
        {
            var namespaces = new XmlSerializerNamespaces();
            // The empty namespace mapping stops the serializer from adding xsi and xsd
            // declarations to the root element.
            namespaces.Add("", "");
            var xml = new StringBuilder();
            // Writing into a StringBuilder without a declaration avoids a UTF-16 declaration that
            // would contradict the UTF-8 body.
            using (var writer = XmlWriter.Create(xml, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                new XmlSerializer(request.GetType()).Serialize(writer, request, namespaces);
            }

            return new StringContent(xml.ToString(), Encoding.UTF8, "text/xml");
        }

        /// <summary>
        /// A multipart body: the request XML and the file.
        /// </summary>
        private static HttpContent UploadContent(object request, string file_path)
        {
            var file = new ByteArrayContent(File.ReadAllBytes(file_path));
            var mime_type = MimeUtil.GetMimeTypeFromExtension(Path.GetExtension(file_path));
            // An extension that is not mapped falls back to application/octet-stream.
            file.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(mime_type == "" ? "application/octet-stream" : mime_type);
            // The XML travels as part "request" and the file as part "file" under its own file
            // name.
            return new MultipartFormDataContent { { XmlContent(request), "request" }, { file, "file", Path.GetFileName(file_path) } };
        }
    }
}
