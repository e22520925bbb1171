/*
 * Wraps a document-server web service whose generated client is WebServicesApi. Each method builds
 * one request carrying the session's authentication ticket and passes it through a
 * ClientRequestBuilder chain: MakeRequest, then GetResponseData to pick the result field, then an
 * optional ProcessResult that parses the XML into model objects, then RunAsync, which yields a
 * ClientResult. Uploading is a composed flow: UploadFileAsync makes sure the folder path exists,
 * locks an existing document when versioning, sends the content in CRC-tagged chunks to a server
 * upload handler, commits it, and then releases the handler and the lock. UploadDocumentAsync then
 * applies metadata to that existing document. Downloads use a matching handler and chunk loop.
 * DisconnectAsync logs out and invalidates the shared Session.
 */
using Acme.Connectors.MelriDex.Auth;
using Acme.Connectors.Sdk.Common;
using Acme.Connectors.Sdk.Core;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Acme.Connectors.MelriDex.Library
{
    /// <summary>
    /// Every request built in this class sets AuthenticationTicket from
    /// Session.AuthenticationTicket inside its request lambda. The ticket is therefore read when
    /// the builder runs that lambda, not when the public method is entered.
    /// </summary>
    public class ServiceClient : ServiceClientBase
    {
        /// <summary>
        /// The optional credentials provider is handed to the base class. DisconnectAsync later
        /// passes the base's CredentialsProvider to Session.Invalidate.
        /// </summary>
        public ServiceClient(ILogger logger, ISession session, ICredentialsProvider credentials_provider = null) : base(logger, session, credentials_provider)
        { }

        /// <summary>
        /// A new ClientRequestBuilder is created for each call, so no builder state carries over
        /// between requests. The callback receives the generated service client and returns its
        /// pending call.
        /// </summary>
        private ClientRequestBuilderWithTask<TResponse> MakeRequest<TResponse>(ClientRequestBuilder.MakeTaskDelegate<TResponse> make_task_callback)
        {
            return new ClientRequestBuilder(this).Make<TResponse>(make_task_callback);
        }
        /// <summary>
        /// This is private, and only UploadDocumentAsync calls it, when props.Comments is not
        /// empty. The whole comment text goes in one request.
        /// </summary>
        private System.Threading.Tasks.Task<ClientResult> AddDocumentCommentAsync(string document_path, string comment_text)
        {
            return MakeRequest((client) => client.AddDocumentCommentAsync(new WebServicesApi.AddDocumentCommentRequest()
            {
                AuthenticationTicket = Session.AuthenticationTicket,
                DocumentPath = document_path,
                CommentText = comment_text,

            })).GetResponseData((response) => response.AddDocumentCommentResult).RunAsync();
        }

        /// <summary>
        /// Create a folder at the specified path
        /// </summary>
        /// <param name="path">Specifies the path to the folder to create</param>
        public System.Threading.Tasks.Task<ClientResult> CreateFolderAsync(string path)
        {
            // This sends a single create request for the full path. CreateFolderPathAsync is the
            // method that walks a path and creates it one level at a time.
            return MakeRequest((client) => client.CreateFolderAsync(new WebServicesApi.CreateFolderRequest()
            {
                AuthenticationTicket = Session.AuthenticationTicket,
                Path = path
            })).GetResponseData((response) => response.CreateFolderResult).RunAsync();
        }

        public System.Threading.Tasks.Task<ClientResult> DocumentExistsAsync(string document_path)
        {
            // Only Success is returned; the server's result is not parsed further. UploadFileAsync
            // treats a successful result as "the document exists".
            return MakeRequest((client) => client.DocumentExistsAsync(new WebServicesApi.DocumentExistsRequest()
            {
                AuthenticationTicket = Session.AuthenticationTicket,
                Path = document_path
            })).GetResponseData((response) => response.DocumentExistsResult).RunAsync();
        }

        /// <summary>
        /// Download the file for the specified document path.
        /// </summary>
        /// <param name="document_path">Path to the document</param>
        /// <param name="stream">Stream to copy the document file to</param>
        public async System.Threading.Tasks.Task<ClientResult> DocumentFileAsync(string document_path, Stream stream)
        {
            // The try covers both the handler setup and the chunk loop, so an exception at either
            // stage ends as a logged error result and is not thrown.
            try
            {
                // PreferedChunkSize is only the requested size. The loop below uses the ChunkSize
                // that comes back in CreateDownloadHandlerResult.
                var download_handler_args = await MakeRequest((client) => client.GetDownloadHandlerAsync(new WebServicesApi.GetDownloadHandlerRequest()
                {
                    AuthenticationTicket = Session.AuthenticationTicket,
                    Path = document_path,
                    PreferedChunkSize = 100000
                }))
                .GetResponseData((response) => response.GetDownloadHandlerResult)
                .ProcessResult((response) => new CreateDownloadHandlerResult(response))
                .RunAsync()
                .ConfigureAwait(false);

                // No handler exists on this path, so returning here needs no cleanup call.
                if (!download_handler_args.Success)
                {
                    // The returned result object is changed in place, so the caller sees the
                    // server's message after this fixed prefix.
                    download_handler_args.ErrorMessage = "Create download handler failed. " + download_handler_args.ErrorMessage;
                    return download_handler_args;
                }

                // Size is the total number of bytes to download, and the loop compares it with
                // stream.Length. DownloadHandler identifies the server-side transfer in every
                // later call.
                var download_handler_info = download_handler_args.Value;

                Logger.LogDebugMessage(LogLevel.Info1, string.Format("Created download handler '{0}' FileSize={1}", download_handler_info.DownloadHandler, download_handler_info.Size));

                // The handler is deleted in the finally block so it is released on success, on an
                // early return and on an exception. Any failure of that delete call itself is
                // ignored.
                try
                {
                    // The loop stops on the stream's total length, not on bytes received, so the
                    // stream must start empty at position 0; a stream that already holds data
                    // would skip or truncate the download. A server chunk of zero bytes would
                    // leave the length unchanged and loop forever.
                    while (stream.Length < download_handler_info.Size)
                    {
                        // The offset that is logged is stream.Position, which is also the
                        // StartOffset sent for this chunk.
                        Logger.LogDebugMessage(LogLevel.Info1, string.Format("Download file chunk: Offset={0} ChunkSize={1}", stream.Position, download_handler_info.ChunkSize));

                        // Convert.ToInt32 throws OverflowException once the position passes
                        // Int32.MaxValue, and Convert.FromBase64String throws FormatException on
                        // malformed chunk text. The outer catch turns either one into an error
                        // result.
                        var download_file_chunk_result = await MakeRequest((client) => client.DownloadFileChunkAsync(new WebServicesApi.DownloadFileChunkRequest()
                        {
                            AuthenticationTicket = Session.AuthenticationTicket,
                            DownloadHandler = download_handler_info.DownloadHandler,
                            ChunkSize = download_handler_info.ChunkSize,
                            StartOffset = Convert.ToInt32(stream.Position)
                        }))
                       .GetResponseData((response) => response.DownloadFileChunkResult)
                       .ProcessResult((response) => Convert.FromBase64String(response.Value))
                       .RunAsync()
                       .ConfigureAwait(false);

                        // Nothing here checks Success before Value is used, so a failed chunk
                        // request throws. The outer catch then turns it into an error result, and
                        // the finally still deletes the handler.
                        stream.Write(download_file_chunk_result.Value, 0, download_file_chunk_result.Value.Length);
                    }
                    // This Ok result is returned only after the finally block below has awaited
                    // the handler delete.
                    return ClientResult.Ok();
                }
                finally
                {
                    Logger.LogDebugMessage(LogLevel.Info1, "Deleting download handler '" + download_handler_info.DownloadHandler + "'");
                    // Because this is awaited inside finally, DocumentFileAsync completes only
                    // after the delete request has run, on both the success and the failure path.
                    await MakeRequest((client) => client.DeleteDownloadHandlerAsync(new WebServicesApi.DeleteDownloadHandlerRequest()
                    {
                        AuthenticationTicket = Session.AuthenticationTicket,
                        DownloadHandler = download_handler_info.DownloadHandler
                    }))
                   .GetResponseData((response) => response.DeleteDownloadHandlerResult)
                   .RunAsync()
                   .ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                // The full exception is logged before being reduced to its message in the returned
                // result.
                Logger.LogException(LogLevel.Error, ex);
                // This returns a generic result typed as byte[], even though the method's declared
                // result is non-generic.
                return ClientResult.Error<byte[]>(ex.Message);
            }
        }
        /// <summary>
        /// The response's first child element is the container, and each of its child elements
        /// becomes a DocumentType. First() needs at least one child element to be present.
        /// </summary>
        public System.Threading.Tasks.Task<ClientResult<List<DocumentType>>> GetDocumentTypesAsync()
        {
            return MakeRequest((client) => client.GetDocumentTypesAsync(new WebServicesApi.GetDocumentTypesRequest()
            {
                AuthenticationTicket = Session.AuthenticationTicket
            })).GetResponseData((response) => response.GetDocumentTypesResult)
                .ProcessResult((response) => response.Elements().First().Elements().Select((element) => new DocumentType(element)).ToList())
                .RunAsync();
        }

        /// <summary>
        /// Backslashes are trimmed from both ends of the domain name, so "\Lib\" is sent as "Lib".
        /// A null domain is sent as null.
        /// </summary>
        public System.Threading.Tasks.Task<ClientResult<List<FlowDefinition>>> GetDomainFlowsAsync(string domain_name)
        {
            return MakeRequest((client) => client.GetDomainFlowsAsync(new WebServicesApi.GetDomainFlowsRequest()
            {
                AuthenticationTicket = Session.AuthenticationTicket,
                DomainName = (domain_name == null ? null : domain_name.Trim('\\'))
            })).GetResponseData((response) => response.GetDomainFlowsResult)
                .ProcessResult((response) => response.Elements().First().Elements().Select((element) => new FlowDefinition(element)).ToList())
                .RunAsync();
        }

        /// <summary>
        /// Unlike the list calls that unwrap a container element, this treats every direct child of
        /// the response as a Node. Only withrules is requested; owner, property sets, security and
        /// versions are not.
        /// </summary>
        public System.Threading.Tasks.Task<ClientResult<List<Node>>> GetSubNodesAsync(string path)
        {
            return MakeRequest((client) => client.GetFoldersAndDocumentsAsync(new WebServicesApi.GetFoldersAndDocumentsRequest()
            {
                AuthenticationTicket = Session.AuthenticationTicket,
                Path = path,
                withrules = true,
                withOwner = false,
                withpropertysets = false,
                withsecurity = false,
                withVersions = false
            }))
            .GetResponseData((response) => response.GetFoldersAndDocumentsResult)
            .ProcessResult((response) => response.Elements().Select((element) => new Node(element)).ToList())
            .RunAsync();
        }

        /// <summary>
        /// The flow definitions are read from a child element named FlowDefs, so a response without
        /// that element cannot be parsed here. IncludeInheritedFlows is passed through unchanged.
        /// </summary>
        public System.Threading.Tasks.Task<ClientResult<List<FlowDefinition>>> GetFolderFlowsAsync(string folder_path, bool include_inherited_flows)
        {
            return MakeRequest((client) => client.GetFolderFlowsAsync(new WebServicesApi.GetFolderFlowsRequest()
            {
                AuthenticationTicket = Session.AuthenticationTicket,
                FolderPath = folder_path,
                IncludeInheritedFlows = include_inherited_flows
            })).GetResponseData((response) => response.GetFolderFlowsResult)
                .ProcessResult((response) => response.Element("FlowDefs").Elements().Select((element) => new FlowDefinition(element)).ToList())
                .RunAsync();
        }

        /// <summary>
        /// The node is built from the first child element of the response only. Any further
        /// children are ignored.
        /// </summary>
        public System.Threading.Tasks.Task<ClientResult<Node>> GetDomainAsync(string domain)
        {
            return MakeRequest((client) => client.GetDomainAsync(new WebServicesApi.GetDomainRequest()
            {
                AuthenticationTicket = Session.AuthenticationTicket,
                DomainName = domain
            })).GetResponseData((response) => response.GetDomainResult)
              .ProcessResult((response) => new Node(response.Elements().First()))
              .RunAsync();
        }

        /// <summary>
        /// Only Path is set here. FolderExistsAsync calls the same service method with explicit
        /// false flags and discards the folder data.
        /// </summary>
        public System.Threading.Tasks.Task<ClientResult<Node>> GetFolderAsync(string folder_path)
        {
            return MakeRequest((client) => client.GetFolderAsync(new WebServicesApi.GetFolderRequest()
            {
                AuthenticationTicket = Session.AuthenticationTicket,
                Path = folder_path
            })).GetResponseData((response) => response.GetFolderResult)
              .ProcessResult((response) => new Node(response.Elements().First()))
              .RunAsync();
        }

        /// <summary>
        /// The list comes from GetDomains: the first child element is the container, and each of
        /// its children becomes a Node.
        /// </summary>
        public System.Threading.Tasks.Task<ClientResult<List<Node>>> GetLibraryNodesAsync()
        {
            return MakeRequest((client) => client.GetDomainsAsync(new WebServicesApi.GetDomainsRequest { AuthenticationTicket = Session.AuthenticationTicket }))
                   .GetResponseData((response) => response.GetDomainsResult)
                   .ProcessResult((response) => response.Elements().First().Elements().Select((element) => new Node(element)).ToList())
                   .RunAsync();
        }

        /// <summary>
        /// Favourites are requested with rules and security, unlike GetSubNodesAsync, which asks
        /// for rules only.
        /// </summary>
        public System.Threading.Tasks.Task<ClientResult<List<Node>>> GetFavouritesAsync()
        {
            return MakeRequest((client) => client.GetFavoritesAsync(new WebServicesApi.GetFavoritesRequest()
            {
                AuthenticationTicket = Session.AuthenticationTicket,
                withOwner = false,
                withpropertysets = false,
                withrules = true,
                withsecurity = true,
                withVersions = false
            })).GetResponseData((response) => response.GetFavoritesResult)
                .ProcessResult((response) => response.Elements().Select((element) => new Node(element)).ToList())
                .RunAsync();
        }

        /// <summary>
        /// The request names no search, only the ticket and flags, and SearchAsync itself returns
        /// no result data. The page shown depends on state the server keeps for this ticket.
        /// </summary>
        public System.Threading.Tasks.Task<ClientResult<SearchResultPage>> GetNextSearchPageAsync()
        {
            return MakeRequest((client) => client.GetNextSearchPageAsync(new WebServicesApi.GetNextSearchPageRequest()
            {
                AuthenticationTicket = Session.AuthenticationTicket,
                withOwner = false,
                withPropertySets = false,
                withrules = true,
                withSecurity = true,
                withVersions = false
            })).GetResponseData((response) => response.GetNextSearchPageResult)
                .ProcessResult((response) => new SearchResultPage(response))
                .RunAsync();
        }

        /// <summary>
        /// This uses the same flags as GetNextSearchPageAsync, so both directions return pages
        /// built the same way by SearchResultPage.
        /// </summary>
        public System.Threading.Tasks.Task<ClientResult<SearchResultPage>> GetPreviousSearchPageAsync()
        {
            return MakeRequest((client) => client.GetPreviousSearchPageAsync(new WebServicesApi.GetPreviousSearchPageRequest()
            {
                AuthenticationTicket = Session.AuthenticationTicket,
                withOwner = false,
                withPropertySets = false,
                withrules = true,
                withSecurity = true,
                withVersions = false
            })).GetResponseData((response) => response.GetPreviousSearchPageResult)
                .ProcessResult((response) => new SearchResultPage(response))
                .RunAsync();
        }

        /// <summary>
        /// One named definition is requested, and the first child element of the response becomes
        /// the PropertySet.
        /// </summary>
        public System.Threading.Tasks.Task<ClientResult<PropertySet>> GetPropertySetDefinitionAsync(string property_set_name)
        {
            return MakeRequest((client) => client.GetPropertySetDefinitionAsync(new WebServicesApi.GetPropertySetDefinitionRequest()
            {
                AuthenticationTicket = Session.AuthenticationTicket,
                PropertySetName = property_set_name,
            })).GetResponseData((response) => response.GetPropertySetDefinitionResult)
                .ProcessResult((response) => new PropertySet(response.Elements().First()))
                .RunAsync();
        }

        /// <summary>
        /// Only definitions that apply to documents are requested, not those for folders or users.
        /// DomainNameFilter carries the domain as given.
        /// </summary>
        public System.Threading.Tasks.Task<ClientResult<List<PropertySet>>> GetPropertySetDefinitionsAsync(string domain)
        {
            return MakeRequest((client) => client.GetPropertySetDefinitions1Async(new WebServicesApi.GetPropertySetDefinitions1Request()
            {
                AuthenticationTicket = Session.AuthenticationTicket,
                DomainNameFilter = domain,
                AppliesToDocuments = true,
                AppliesToFolders = false,
                AppliesToUsers = false
            })).GetResponseData((response) => response.GetPropertySetDefinitions1Result)
                .ProcessResult((response) => response.Elements().First().Elements().Select((element) => new PropertySet(element)).ToList())
                .RunAsync();
        }

        /// <summary>
        /// option_filter is sent unchanged, and any filtering is left to the server.
        /// </summary>
        public System.Threading.Tasks.Task<ClientResult<FieldOptions>> GetPropertySetFieldOptionsAsync(string property_set_name, string property_name, string option_filter)
        {
            return MakeRequest((client) => client.GetPropertySetFieldOptionsAsync(new WebServicesApi.GetPropertySetFieldOptionsRequest()
            {
                AuthenticationTicket = Session.AuthenticationTicket,
                OptionFilter = option_filter,
                PropertyFieldName = property_name,
                PropertySetName = property_set_name
            })).GetResponseData((response) => response.GetPropertySetFieldOptionsResult)
              .ProcessResult((response) =>
              {
                  // A new, empty FieldOptions is made on each call. It is what callers get when
                  // the response has no rows.
                  FieldOptions field_options = new FieldOptions();
                  // An empty result, or a result without match rows, yields empty FieldOptions.
                  // The column names come from the first row's attributes only, and a later row
                  // can still set values under other attribute names.
                  if (response.Elements().Any())
                  {
                      // The first child element of the response holds the match rows, and any
                      // later top-level children are ignored.
                      var match_elements = response.Elements().First().Elements();
                      if (match_elements.Any())
                      {
                          foreach (var attrib in match_elements.First().Attributes())
                          {
                              // LocalName is used, so a namespace-qualified attribute becomes a
                              // column under its bare name.
                              field_options.Columns.Add(attrib.Name.LocalName);
                          }

                          foreach (var element in match_elements)
                          {
                              // Each match element adds one option row, in the order the server
                              // returned them.
                              var option = field_options.Add();
                              foreach (var attrib in element.Attributes())
                              {
                                  // For example, a row <match id="3" label="Red"/> sets id to "3"
                                  // and label to "Red" on that option.
                                  option.SetValue(attrib.Name.LocalName, attrib.Value);
                              }
                          }
                      }
                  }
                  return field_options;
              })
              .RunAsync();
        }
        /// <summary>
        /// "~D" followed by the numeric id addresses a document by id instead of by path. For
        /// example, id 42 becomes "~D42".
        /// </summary>
        public System.Threading.Tasks.Task<ClientResult<DocumentInfo>> GetDocumentByIdAsync(int document_id)
        {
            // This delegates entirely to GetDocumentAsync, so a lookup by id uses the same request
            // flags and parsing as a lookup by path.
            return GetDocumentAsync(string.Format("~D{0}", document_id));
        }

        /// <summary>
        /// Owner, property sets, security and versions are all left out, so DocumentInfo is built
        /// from the basic profile in the first child element. UploadFileAsync relies only on its
        /// CheckoutBy and Id.
        /// </summary>
        public System.Threading.Tasks.Task<ClientResult<DocumentInfo>> GetDocumentAsync(string document_path)
        {
            return MakeRequest((client) => client.GetDocumentAsync(new WebServicesApi.GetDocumentRequest()
            {
                AuthenticationTicket = Session.AuthenticationTicket,
                Path = document_path,
                withOwner = false,
                withPropertySets = false,
                withSecurity = false,
                withVersions = false,
            })).GetResponseData((response) => response.GetDocumentResult)
               .ProcessResult((response) => new DocumentInfo(response.Elements().First()))
               .RunAsync();
        }
        /// <summary>
        /// The document is addressed by id in the "~D" form, for example "~D42".
        /// UnlockDocumentAsync and UploadFileByIdAsync use the same form.
        /// </summary>
        public System.Threading.Tasks.Task<ClientResult> LockDocumentAsync(int document_id)
        {
            return MakeRequest((client) => client.LockAsync(new WebServicesApi.LockRequest()
            {
                AuthenticationTicket = Session.AuthenticationTicket,
                Path = string.Format("~D{0}", document_id)
            })).GetResponseData((response) => response.LockResult)
               .RunAsync();
        }

        /// <summary>
        /// For example, name "Report", an empty number, type "DOCUMENT" and folder "\Lib" produce
        /// &lt;search&gt;&lt;ITEM NAME="SEARCHSCOPE" VALUE="ONLINE"/&gt;&lt;ITEM
        /// NAME="DOCUMENTNAME" VALUE="Report"/&gt;&lt;ITEM NAME="OBJECTTYPENAME"
        /// VALUE="DOCUMENTSONLY"/&gt;&lt;ITEM NAME="FOLDER" VALUE="\Lib"/&gt;&lt;/search&gt;. The
        /// items keep this order.
        /// </summary>
        public System.Threading.Tasks.Task<ClientResult> SearchAsync(string search_folder, string search_name, string search_number, string search_object_type, string sort_by, bool ascending_order)
        {
            XmlDocument xmlSearchQueryDocument = new XmlDocument();
            // Loading the literal "<search/>" gives an empty search root element that the items
            // below are appended to.
            xmlSearchQueryDocument.LoadXml("<search/>");

            // One variable is reused for every item. Each item is appended before the variable is
            // pointed at a new element.
            XmlElement xmlSearchItemElement = null;

            xmlSearchItemElement = xmlSearchQueryDocument.CreateElement("ITEM");
            xmlSearchItemElement.SetAttribute("NAME", "SEARCHSCOPE");
            xmlSearchItemElement.SetAttribute("VALUE", "ONLINE");
            xmlSearchQueryDocument.DocumentElement.AppendChild(xmlSearchItemElement);

            // An item is added only for non-empty criteria. The scope is always ONLINE, and the
            // object type item is always present.
            if (search_name != null && search_name != "")
            {
                // The name becomes an attribute value, so XmlElement escapes characters such as &
                // or < when OuterXml is produced.
                xmlSearchItemElement = xmlSearchQueryDocument.CreateElement("ITEM");
                xmlSearchItemElement.SetAttribute("NAME", "DOCUMENTNAME");
                xmlSearchItemElement.SetAttribute("VALUE", search_name);
                xmlSearchQueryDocument.DocumentElement.AppendChild(xmlSearchItemElement);
            }

            if (search_number != null && search_number != "")
            {
                xmlSearchItemElement = xmlSearchQueryDocument.CreateElement("ITEM");

                // search_object_type must not be null, because Contains is called on it. If
                // search_number is set but the type contains neither DOCUMENT nor FOLDER, the
                // element is built without a NAME, and then the throw below abandons the whole
                // query.
                if (search_object_type.Contains("DOCUMENT"))
                {
                    xmlSearchItemElement.SetAttribute("NAME", "DOCUMENTID");
                }
                else if (search_object_type.Contains("FOLDER"))
                {
                    xmlSearchItemElement.SetAttribute("NAME", "FOLDERBYID");
                }

                // The number is sent as the caller's string with no numeric check here.
                xmlSearchItemElement.SetAttribute("VALUE", search_number);
                xmlSearchQueryDocument.DocumentElement.AppendChild(xmlSearchItemElement);
            }

            // The object type item is always emitted after the name and number items.
            xmlSearchItemElement = xmlSearchQueryDocument.CreateElement("ITEM");
            xmlSearchItemElement.SetAttribute("NAME", "OBJECTTYPENAME");

            // DOCUMENT is tested before FOLDER, so a value containing both selects documents only.
            if (search_object_type.Contains("DOCUMENT"))
            {
                xmlSearchItemElement.SetAttribute("VALUE", "DOCUMENTSONLY");
            }
            else if (search_object_type.Contains("FOLDER"))
            {
                xmlSearchItemElement.SetAttribute("VALUE", "FOLDERSONLY");
            }
            else
            {
                // This exception is thrown synchronously from a method that returns a Task, so
                // callers see it before any task exists.
                throw new Exception("Search Error: Invalid object type Specified. Must be FOLDERSONLY or DOCUMENTSONLY!");
            }

            // This append happens only after the type has been validated, so an invalid type never
            // reaches the request.
            xmlSearchQueryDocument.DocumentElement.AppendChild(xmlSearchItemElement);

            // The folder restriction is optional and is the last item in the criteria.
            if (search_folder != null && search_folder != "")
            {
                xmlSearchItemElement = xmlSearchQueryDocument.CreateElement("ITEM");
                xmlSearchItemElement.SetAttribute("NAME", "FOLDER");

                xmlSearchItemElement.SetAttribute("VALUE", search_folder);
                xmlSearchQueryDocument.DocumentElement.AppendChild(xmlSearchItemElement);
            }

            // The criteria go over as the serialized XML string. sort_by is passed through
            // unchanged, and only Success comes back.
            return MakeRequest((client) => client.SearchAsync(new WebServicesApi.SearchRequest()
            {
                AuthenticationTicket = Session.AuthenticationTicket,
                xmlcriteria = xmlSearchQueryDocument.OuterXml,
                SortBy = sort_by,
                AscendingOrder = ascending_order
            })).GetResponseData((response) => response.SearchResult)
                .RunAsync();
        }
        /// <summary>
        /// This is private. UploadDocumentAsync calls it only when PercentComplete is above zero
        /// and CompletionDate has a value.
        /// </summary>
        private System.Threading.Tasks.Task<ClientResult> SetDocumentCompletionStatusAsync(string document_path, int percent_complete, DateTime completion_date)
        {
            return MakeRequest((client) => client.SetDocumentCompletionStatusAsync(new WebServicesApi.SetDocumentCompletionStatusRequest()
            {
                AuthenticationTicket = Session.AuthenticationTicket,
                CompletionDate = completion_date,
                Path = document_path,
                PercentComplete = percent_complete,
            })).GetResponseData((response) => response.SetDocumentCompletionStatusResult)
                .RunAsync();
        }

        /// <summary>
        /// UploadDocumentAsync calls this on every run, so props.Importance is always sent, even at
        /// its default value.
        /// </summary>
        private System.Threading.Tasks.Task<ClientResult> SetDocumentImportanceAsync(string document_path, short importance)
        {
            return MakeRequest((client) => client.SetDocumentImportanceAsync(new WebServicesApi.SetDocumentImportanceRequest()
            {
                AuthenticationTicket = Session.AuthenticationTicket,
                Importance = importance,
                Path = document_path,
            })).GetResponseData((response) => response.SetDocumentImportanceResult)
                .RunAsync();
        }

        /// <summary>
        /// The status arrives already cast to short by UploadDocumentAsync, which sends it together
        /// with RetainUntil.
        /// </summary>
        private System.Threading.Tasks.Task<ClientResult> SetDocumentRetentionAsync(string document_path, short retention_status, DateTime retain_until)
        {
            return MakeRequest((client) => client.SetDocumentRetentionAsync(new WebServicesApi.SetDocumentRetentionRequest()
            {
                AuthenticationTicket = Session.AuthenticationTicket,
                Path = document_path,
                RetainUntil = retain_until,
                RetentionStatus = retention_status
            })).GetResponseData((response) => response.SetDocumentRetentionResult)
                .RunAsync();
        }

        /// <summary>
        /// ApplytoTree is passed by the caller. UploadDocumentAsync passes false, so only the
        /// document itself changes owner.
        /// </summary>
        private System.Threading.Tasks.Task<ClientResult> SetOwnerAsync(string path, string owner_name, bool apply_to_tree)
        {
            return MakeRequest((client) => client.SetOwnerAsync(new WebServicesApi.SetOwnerRequest()
            {
                AuthenticationTicket = Session.AuthenticationTicket,
                ApplytoTree = apply_to_tree,
                NewOwnerUserName = owner_name,
                Path = path
            })).GetResponseData((response) => response.SetOwnerResult)
                .RunAsync();
        }

        /// <summary>
        /// The group and player ids go through NonNull and are joined with commas, so ids 3 and 7
        /// are sent as "3,7". FlowDefinitionId is sent as its ToString text.
        /// </summary>
        public System.Threading.Tasks.Task<ClientResult> SubmitDocumentToFlowAsync(string document_path, FlowStartProperties props)
        {
            return MakeRequest((client) => client.SubmitDocumentToFlow1Async(new WebServicesApi.SubmitDocumentToFlow1Request()
            {
                AuthenticationTicket = Session.AuthenticationTicket,
                FlowDefID = props.FlowDefinitionId.ToString(),
                Path = document_path,
                StepGroupIDs = String.Join(",", props.GroupIds.NonNull()),
                StepPlayerIDs = String.Join(",", props.PlayerIds.NonNull())
            })).GetResponseData((response) => response.SubmitDocumentToFlow1Result)
                .RunAsync();
        }
   
        /// <summary>
        /// force is true on every unlock, including the unlocks that follow this client's own
        /// LockDocumentAsync calls in the upload methods.
        /// </summary>
        public System.Threading.Tasks.Task<ClientResult> UnlockDocumentAsync(int document_id)
        {
            return MakeRequest((client) => client.UnLockAsync(new WebServicesApi.UnLockRequest()
            {
                AuthenticationTicket = Session.AuthenticationTicket,
                force = true,
                Path = string.Format("~D{0}", document_id),
            })).GetResponseData((response) => response.UnLockResult)
                .RunAsync();
        }

        /// <summary>
        /// The keywords go as one string, sent unchanged.
        /// </summary>
        public System.Threading.Tasks.Task<ClientResult> UpdateDocumentKeywordsAsync(string document_path, string keywords)
        {
            return MakeRequest((client) => client.UpdateDocumentKeywordsAsync(new WebServicesApi.UpdateDocumentKeywordsRequest()
            {
                AuthenticationTicket = Session.AuthenticationTicket,
                Keywords = keywords,
                Path = document_path
            })).GetResponseData((response) => response.UpdateDocumentKeywordsResult)
                .RunAsync();
        }

        /// <summary>
        /// All six property values go in one request, so each call sets every one of these fields
        /// together.
        /// </summary>
        public System.Threading.Tasks.Task<ClientResult> UpdateDocumentPropertiesAsync(string document_path, string document_name, string description, string update_instructions, string source, string language, string author)
        {
            return MakeRequest((client) => client.UpdateDocumentProperties1Async(new WebServicesApi.UpdateDocumentProperties1Request()
            {
                AuthenticationTicket = Session.AuthenticationTicket,
                NewDescription = description,
                NewDocumentAuthor = author,
                NewDocumentLanguage = language,
                NewDocumentName = document_name,
                NewDocumentSource = source,
                NewUpdateInstructions = update_instructions,
                Path = document_path
            })).GetResponseData((response) => response.UpdateDocumentProperties1Result)
                .RunAsync();
        }

        /// <summary>
        /// This is private. UploadDocumentAsync calls it only when DocumentTypeID has a value.
        /// </summary>
        private System.Threading.Tasks.Task<ClientResult> UpdateDocumentTypeAsync(string document_path, int document_type_id)
        {
            return MakeRequest((client) => client.UpdateDocumentTypeAsync(new WebServicesApi.UpdateDocumentTypeRequest()
            {
                AuthenticationTicket = Session.AuthenticationTicket,
                DocumentTypeID = document_type_id,
                Path = document_path
            })).GetResponseData((response) => response.UpdateDocumentTypeResult)
                .RunAsync();
        }
        /// <summary>
        /// Each association is sent with source_path as DocumentPath, and the AssociationType value
        /// is converted with Convert.ToInt32.
        /// </summary>
        public async System.Threading.Tasks.Task<ClientResult> AssociateDocumentsAsync(string source_path, List<AssociatedDocument> associated_documents)
        {
            // A null list counts as nothing to associate. Associations are made in order, and the
            // first failure stops the loop, keeping the associations already made.
            if (associated_documents != null)
            {
                foreach (AssociatedDocument document in associated_documents)
                {
                    var associate_document_result = await MakeRequest((client) => client.AssociateDocumentAsync(new WebServicesApi.AssociateDocumentRequest()
                    {
                        AuthenticationTicket = Session.AuthenticationTicket,
                        AssociateWith_ItemPath = document.AssociatedDocumentPath,
                        AssociationTypeID = Convert.ToInt32(document.AssociationType),
                        DocumentPath = source_path,
                    })).GetResponseData((response) => response.AssociateDocumentResult).RunAsync().ConfigureAwait(false);

                    if (!associate_document_result.Success)
                    {
                        // The failure is logged at Info4. The returned error carries both paths
                        // and the server's reason.
                        Logger.LogDebugMessage(LogLevel.Info4, "Failed to associate document " + document.AssociatedDocumentPath + " to document " + source_path);
                        return ClientResult.Error("Failed to associate document " + document.AssociatedDocumentPath + " to document "
                               + source_path + ". Reason=" + associate_document_result.ErrorMessage);
                    }
                }
            }
            // An empty or null list also reaches this Ok result without any request being made.
            return ClientResult.Ok();
        }

        private async System.Threading.Tasks.Task<ClientResult> CreateFolderPathAsync(string folder_path)
        {
            // The catch below also covers a null folder_path, whose Split throws. That failure is
            // returned as an error result rather than thrown.
            try
            {
                // Empty segments from leading, trailing or doubled backslashes are dropped. The
                // first segment is the domain, so the path is rebuilt from the root, one level at
                // a time. For example, "\Lib\A\B" checks and creates "\Lib\", "\Lib\A\" and
                // "\Lib\A\B\" in turn.
                var folder_parts = folder_path.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);

                // The rebuilt path starts at a single backslash, and each level adds its name and
                // a trailing backslash.
                string current_path = "\\";
                // "folder_parts[0]" contains the domain name
                for (int part_index = 0, loop_index = 0; part_index < folder_parts.Length; part_index++, loop_index++)
                {
                    current_path += folder_parts[loop_index] + "\\";

                    // Any failed lookup counts as the folder not existing, so a transient error
                    // leads to a create attempt. Creation stops at the first level that fails.
                    if (!(await FolderExistsAsync(current_path).ConfigureAwait(false)).Success)
                    {
                        // The create request uses the path with its trailing backslash, exactly as
                        // it was checked just above.
                        var create_path_result = await MakeRequest((client) => client.CreateFolderAsync(new WebServicesApi.CreateFolderRequest()
                        {
                            AuthenticationTicket = Session.AuthenticationTicket,
                            Path = current_path,
                        }))
                       .GetResponseData((response) => response.CreateFolderResult)
                       .RunAsync()
                       .ConfigureAwait(false);

                        if (!create_path_result.Success)
                        {
                            // The failed result is returned without a prefix. UploadFileAsync adds
                            // the "Unable to create folder path" context.
                            return create_path_result;
                        }
                    }
                }
                // This is also reached when every level already existed, or when the path had no
                // segments at all.
                return ClientResult.Ok();
            }
            catch (Exception ex)
            {
                Logger.LogException(LogLevel.Error, ex);
                // Only the exception message reaches the caller; the full exception has already
                // been logged.
                return ClientResult.Error(ex.Message);
            }

        }

        /// <summary>
        /// This treats a successful GetFolder call as meaning the folder exists. No folder data is
        /// parsed.
        /// </summary>
        public System.Threading.Tasks.Task<ClientResult> FolderExistsAsync(string folder_path)
        {
            // All the optional data is turned off, since only whether the call succeeds is used.
            return MakeRequest((client) => client.GetFolderAsync(new WebServicesApi.GetFolderRequest()
            {
                AuthenticationTicket = Session.AuthenticationTicket,
                Path = folder_path,
                withOwner = false,
                withPropertySets = false,
                WithRules = false,
                withSecurity = false,
            })).GetResponseData((response) => response.GetFolderResult).RunAsync();


        }

        /// <summary>
        /// The order is: split and check the path, make sure the folder exists, lock an existing
        /// document when versioning, send the chunks, commit, then delete the handler and unlock.
        /// content must be seekable and positioned where the upload should start.
        /// </summary>
        public async System.Threading.Tasks.Task<ClientResult<UploadFileResult>> UploadFileAsync(Stream content, string remote_file_path, string version_comments, bool allow_version_control)
        {
            // document_info stays null unless version control is on and the document already
            // exists. The outer finally block relies on it whenever document_locked is true.
            DocumentInfo document_info = null;
            // This tracks whether an unlock is still owed. It is cleared only after the normal
            // unlock that follows a successful commit.
            bool document_locked = false;
            try
            {
                // The path must contain a backslash that is neither the first nor the last
                // character. For example, "\Lib\a.pdf" splits into folder "\Lib" and name "a.pdf".
                // "\a.pdf" and "\Lib\" are rejected.
                int folder_filename_sep_index = remote_file_path.LastIndexOf('\\');
                if (folder_filename_sep_index <= 0 || folder_filename_sep_index == remote_file_path.Length - 1)
                {
                    // The same text is logged at Info4 and returned, and no server call has been
                    // made yet.
                    Logger.LogDebugMessage(LogLevel.Info4, "Remote file path '" + remote_file_path + "' is missing folder or filename component");
                    return ClientResult.Error<UploadFileResult>("Remote file path '" + remote_file_path + "' is missing folder or filename component");
                }

                // The folder keeps no trailing backslash, for example "\Lib\Sub" from
                // "\Lib\Sub\a.pdf".
                var remote_folder = remote_file_path.Substring(0, folder_filename_sep_index);
                // remote_filename is used later only to detect a rename by the server.
                var remote_filename = remote_file_path.Substring(folder_filename_sep_index + 1);

                // One existence check is made on the full folder. Only when it fails does
                // CreateFolderPathAsync walk the path from its root.
                if (!(await FolderExistsAsync(remote_folder).ConfigureAwait(false)).Success)
                {
                    var create_folder_result = await CreateFolderPathAsync(remote_folder).ConfigureAwait(false);
                    if (!create_folder_result.Success)
                    {
                        // The error wraps the message from CreateFolderPathAsync, which may be a
                        // server message or an exception message.
                        return ClientResult.Error<UploadFileResult>(string.Format("Unable to create folder path '{0}'. Error = {1}", remote_folder, create_folder_result.ErrorMessage));
                    }
                }

                // With version control, an existing document is first force-unlocked if someone
                // has it checked out, and then locked, so the new upload becomes a new version.
                // The result of the lock call is ignored.
                if (allow_version_control)
                {
                    // Only Success is checked, so any failed existence call is taken to mean the
                    // document is new, and the upload proceeds without a lock.
                    if ((await DocumentExistsAsync(remote_file_path).ConfigureAwait(false)).Success)
                    {
                        var document_info_result = await GetDocumentAsync(remote_file_path).ConfigureAwait(false);
                        if (!document_info_result.Success)
                        {
                            // This return happens before any lock, so nothing needs to be
                            // unlocked.
                            return ClientResult.Error<UploadFileResult>("Unable to get document info for file '" + remote_file_path + "'. Error = " + document_info_result.ErrorMessage);
                        }

                        document_info = document_info_result.Value;

                        // A non-empty CheckoutBy means the document is checked out. It is
                        // force-unlocked here because uploading over a checkout would otherwise
                        // fail.
                        if (!string.IsNullOrEmpty(document_info.CheckoutBy))
                        {
                            // The unlock uses force, which releases another user's checkout before
                            // this client takes its own lock.
                            var unlock_document_result = await UnlockDocumentAsync(document_info.Id).ConfigureAwait(false);
                            if (!unlock_document_result.Success)
                            {
                                return ClientResult.Error<UploadFileResult>("Unable to unlock file '" + remote_file_path + "'. Error = " + unlock_document_result.ErrorMessage);
                            }
                        }
                        await LockDocumentAsync(document_info.Id).ConfigureAwait(false);
                        // This is set even if the lock call failed, so every later exit path sends
                        // an unlock for this document id.
                        document_locked = true;
                    }
                }


                Logger.LogDebugMessage(LogLevel.Info1, "Creating upload handler");

                // 100000 is only the preferred chunk size. The handler's ChunkSize decides the
                // buffer size and the amount requested per read.
                var create_upload_handler_result = await MakeRequest((client) => client.CreateUploadHandlerAsync(new WebServicesApi.CreateUploadHandlerRequest()
                {
                    AuthenticationTicket = Session.AuthenticationTicket,
                    PreferedChunkSize = 100000
                }))
                .GetResponseData((response) => response.CreateUploadHandlerResult)
                .ProcessResult((response) => new CreateUploadHandlerResult(response)).RunAsync().ConfigureAwait(false);

                if (!create_upload_handler_result.Success)
                {
                    // Returning here leaves no handler to delete, but the outer finally still
                    // unlocks a document locked above.
                    return ClientResult.Error<UploadFileResult>("Create upload handler failed. Error = " + create_upload_handler_result.ErrorMessage);
                }

                var upload_handler = create_upload_handler_result.Value;

                // One buffer is reused for every chunk. Only its first bytes_read bytes are sent
                // each time.
                byte[] buffer = new byte[upload_handler.ChunkSize];

                bool last_chunk = false;
                try
                {
                    while (!last_chunk)
                    {
                        // Read may return fewer bytes than ChunkSize. bytes_read, not the buffer
                        // length, sizes the CRC and the payload.
                        int bytes_read = content.Read(buffer, 0, upload_handler.ChunkSize);

                        // The last chunk is decided by whether the stream position reaches its
                        // length. This requires a seekable stream read from its current position
                        // to the end. An empty stream sends a single zero-byte chunk flagged as
                        // last.
                        last_chunk = (content.Position == content.Length);

                        // CRC-32 is computed over just the bytes read in this chunk, starting from
                        // seed 0, and is sent as upper-case hex. For example, 0x1A2B3C4D is sent
                        // as "1A2B3C4D". Convert.ToString drops leading zeros, so 0x0000ABCD is
                        // sent as "ABCD".
                        var chunk_crc = EncryptionUtil.Crc32(0, buffer, 0, bytes_read);
                        string checksum_string = Convert.ToString(chunk_crc, 16).ToUpper();

                        // The logged ChunkSize is the number of bytes actually read, not the
                        // handler's maximum.
                        Logger.LogDebugMessage(LogLevel.Info1, string.Format("Uploading file chunk: ChunkSize={0} LastChunk={1} UploadHandler='{2}'",
                            bytes_read, last_chunk, upload_handler.UploadHandler));
                        // The chunk result is not inspected. A rejected chunk only shows up later,
                        // when UploadDocumentWithHandler1 fails.
                        var upload_file_chunk_result = await MakeRequest((client) => client.UploadFileChunkAsync(new WebServicesApi.UploadFileChunkRequest()
                        {
                            AuthenticationTicket = Session.AuthenticationTicket,
                            ChunkHEXCRC = checksum_string,
                            FileChunk = buffer.Take(bytes_read).ToArray(),
                            LastChunk = last_chunk,
                            UploadHandler = upload_handler.UploadHandler,
                        })).GetResponseData((response) => response.UploadFileChunkResult)
                        .RunAsync()
                        .ConfigureAwait(false);
                    }

                    // The commit names the target path and the handler that holds the chunks, and
                    // version_comments are sent with it.
                    var upload_file_result = await MakeRequest((client) => client.UploadDocumentWithHandler1Async(new WebServicesApi.UploadDocumentWithHandler1Request()
                    {
                        AuthenticationTicket = Session.AuthenticationTicket,
                        Path = remote_file_path,
                        UploadHandler = upload_handler.UploadHandler,
                        VersionComments = version_comments,
                    })).GetResponseData((response) => response.UploadDocumentWithHandler1Result)
                    .ProcessResult((response) => new UploadFileResult(response))
                    .RunAsync()
                    .ConfigureAwait(false);


                    if (!upload_file_result.Success)
                    {
                        // Returning here still runs the inner finally, which deletes the handler,
                        // and then the outer finally, which unlocks if a lock is held.
                        return ClientResult.Error<UploadFileResult>("Upload document with handler failed. Error = " + upload_file_result.ErrorMessage);
                    }

                    // DocumentName is the name reported back by the server, which is compared with
                    // the name the caller asked for.
                    var doc_name = upload_file_result.Value.DocumentName;

                    // The server may rename the uploaded document. The name comparison ignores
                    // case, so a change in case alone is not reported as a rename.
                    if (!string.IsNullOrEmpty(doc_name) && !string.Equals(doc_name, remote_filename, StringComparison.CurrentCultureIgnoreCase))
                    {
                        // name of remote file has been changed by the server
                        Logger.LogDebugMessage(LogLevel.Info1, "Remote filename changed to '" + doc_name + "' on server");
                        // The recomputed path is not used after this point in this method.
                        remote_file_path = System.IO.Path.Combine(remote_folder, doc_name);
                    }

                    // The document is unlocked only when this method locked it, meaning version
                    // control was on and the document already existed. If the upload fails or
                    // throws, the document is unlocked in the outer finally block.
                    if (allow_version_control && document_info != null)
                    {
                        // The unlock result is not checked, and document_locked is cleared either
                        // way so the outer finally does not unlock a second time.
                        await UnlockDocumentAsync(document_info.Id).ConfigureAwait(false);
                        document_locked = false;
                    }
                    // The server's parsed result is returned unchanged, including its
                    // DocumentName.
                    return upload_file_result;
                }
                finally
                {
                    // This inner finally runs before the outer catch and finally, so the handler
                    // is deleted before any unlock.
                    Logger.LogDebugMessage(LogLevel.Info1, "Deleting upload handler '" + upload_handler.UploadHandler + "'");
                    // The delete result is not checked. An exception thrown here goes to the outer
                    // catch and becomes an error result.
                    await MakeRequest((client) => client.DeleteUploadHandlerAsync(new WebServicesApi.DeleteUploadHandlerRequest()
                    {
                        AuthenticationTicket = Session.AuthenticationTicket,
                        UploadHandler = upload_handler.UploadHandler,
                    }))
                   .GetResponseData((response) => response.DeleteUploadHandlerResult)
                   .RunAsync()
                   .ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(LogLevel.Error, ex);
                // Exceptions from any step, including reading content, end as this error result
                // after the handler cleanup above.
                return ClientResult.Error<UploadFileResult>("Upload file failed. Error = " + ex.Message);
            }
            finally
            {
                if (document_locked)
                {
                    // Here document_info cannot be null, because document_locked is set only in
                    // the branch that assigns it.
                    await UnlockDocumentAsync(document_info.Id).ConfigureAwait(false);
                }
            }
        }



        /// <summary>
        /// Unlike UploadFileAsync, nothing is checked or created first. The document must already
        /// exist under this id, and a lock is always requested.
        /// </summary>
        public async System.Threading.Tasks.Task<ClientResult<UploadFileResult>> UploadFileByIdAsync(Stream content, int document_id, string version_comments)
        {
            // This is set only after the lock call returns, so a throwing lock call leaves nothing
            // to unlock.
            bool document_locked = false;
            try
            {
                // The document is locked before the upload, and the lock result is ignored. It is
                // unlocked after the upload, and also when the upload fails or throws.
                await LockDocumentAsync(document_id).ConfigureAwait(false);
                // This is set regardless of the lock result, which matches the behaviour of
                // UploadFileAsync.
                document_locked = true;

                Logger.LogDebugMessage(LogLevel.Info1, "Creating upload handler");

                var create_upload_handler_result = await MakeRequest((client) => client.CreateUploadHandlerAsync(new WebServicesApi.CreateUploadHandlerRequest()
                {
                    AuthenticationTicket = Session.AuthenticationTicket,
                    PreferedChunkSize = 100000
                }))
                .GetResponseData((response) => response.CreateUploadHandlerResult)
                .ProcessResult((response) => new CreateUploadHandlerResult(response)).RunAsync().ConfigureAwait(false);


                if (!create_upload_handler_result.Success)
                {
                    // Returning here triggers the outer finally, which unlocks the document locked
                    // above.
                    return ClientResult.Error<UploadFileResult>("Create upload handler failed. Error = " + create_upload_handler_result.ErrorMessage);
                }

                var upload_handler = create_upload_handler_result.Value;

                // The buffer and chunk loop below follow the same sizing, end-of-stream and CRC
                // rules as UploadFileAsync.
                byte[] buffer = new byte[upload_handler.ChunkSize];

                bool last_chunk = false;

                try
                {
                    while (!last_chunk)
                    {
                        int bytes_read = content.Read(buffer, 0, upload_handler.ChunkSize);

                        // As in UploadFileAsync, this needs a seekable stream. An empty stream
                        // sends one zero-byte chunk marked as last.
                        last_chunk = (content.Position == content.Length);

                        var chunk_crc = EncryptionUtil.Crc32(0, buffer, 0, bytes_read);
                        string checksum_string = Convert.ToString(chunk_crc, 16).ToUpper();

                        Logger.LogDebugMessage(LogLevel.Info1, string.Format("Uploading file chunk: ChunkSize={0} LastChunk={1} UploadHandler='{2}'",
                            bytes_read, last_chunk, upload_handler.UploadHandler));

                        // The chunk result is not inspected here either. A bad chunk surfaces only
                        // when the commit below fails.
                        var upload_file_chunk_result = await MakeRequest((client) => client.UploadFileChunkAsync(new WebServicesApi.UploadFileChunkRequest()
                        {
                            AuthenticationTicket = Session.AuthenticationTicket,
                            ChunkHEXCRC = checksum_string,
                            FileChunk = buffer.Take(bytes_read).ToArray(),
                            LastChunk = last_chunk,
                            UploadHandler = upload_handler.UploadHandler,
                        })).GetResponseData((response) => response.UploadFileChunkResult)
                        .RunAsync()
                        .ConfigureAwait(false);
                    }

                    // The new content is committed to the document by id, so no folder or file
                    // name is involved and no rename check follows.
                    var upload_file_result = await MakeRequest((client) => client.UploadDocumentWithHandler1Async(new WebServicesApi.UploadDocumentWithHandler1Request()
                    {
                        AuthenticationTicket = Session.AuthenticationTicket,
                        Path = string.Format("~D{0}", document_id),
                        UploadHandler = upload_handler.UploadHandler,
                        VersionComments = version_comments,
                    })).GetResponseData((response) => response.UploadDocumentWithHandler1Result)
                    .ProcessResult((response) => new UploadFileResult(response))
                    .RunAsync()
                    .ConfigureAwait(false);


                    if (!upload_file_result.Success)
                    {
                        // On failure the lock is released by the outer finally, after the inner
                        // finally has deleted the handler.
                        return ClientResult.Error<UploadFileResult>("Upload document with handler failed. Error = " + upload_file_result.ErrorMessage);
                    }
                    else
                    {
                        // The unlock runs before the handler delete in the inner finally. Clearing
                        // the flag prevents a second unlock.
                        await UnlockDocumentAsync(document_id).ConfigureAwait(false);
                        document_locked = false;
                        return upload_file_result;
                    }
                }
                finally
                {
                    Logger.LogDebugMessage(LogLevel.Info1, "Deleting upload handler '" + upload_handler.UploadHandler + "'");
                    // The delete result is not checked, and a throw here is caught and becomes an
                    // error result.
                    await MakeRequest((client) => client.DeleteUploadHandlerAsync(new WebServicesApi.DeleteUploadHandlerRequest()
                    {
                        AuthenticationTicket = Session.AuthenticationTicket,
                        UploadHandler = upload_handler.UploadHandler,
                    }))
                   .GetResponseData((response) => response.DeleteUploadHandlerResult)
                   .RunAsync()
                   .ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(LogLevel.Error, ex);
                // The message names the by-id upload, so it can be told apart from path uploads in
                // the logs.
                return ClientResult.Error<UploadFileResult>("Upload file by id failed. Error = " + ex.Message);
            }
            finally
            {
                if (document_locked)
                {
                    // The unlock result is not checked, so an error result here may still leave
                    // the document locked on the server.
                    await UnlockDocumentAsync(document_id).ConfigureAwait(false);
                }
            }
        }


        /// <summary>
        /// Metadata is applied in a fixed sequence: property sets, type, properties, importance,
        /// completion, retention, owner, keywords, comments, flow, and then publishing. The first
        /// failure stops the sequence and returns, leaving the steps already applied in place. The
        /// document must already exist at remote_file_path.
        /// </summary>
        public async System.Threading.Tasks.Task<ClientResult> UploadDocumentAsync(string remote_file_path, UploadDocumentProperties props)
        {
            // A null props or a null DocumentName throws inside this try and comes back as an
            // "Upload document failed" error result.
            try
            {
                // check document name
                if (props.DocumentName.Contains('\\') || props.DocumentName.Contains('/'))
                {
                    // A name such as "a/b.pdf" is rejected before any server call, so nothing is
                    // changed on the document.
                    Logger.LogDebugMessage(LogLevel.Info4, "Document name has invalid characters");
                    return ClientResult.Error("Document name has invalid characters.");
                }
                // A null PropertySets list skips this step, and an empty list adds no rows.
                if (props.PropertySets != null)
                {
                    // Add Property Sets
                    foreach (var property_set in props.PropertySets)
                    {
                        // Each set is added as a separate row request, in list order.
                        var add_property_set_result = await AddPropertySetRowAsync(remote_file_path, property_set).ConfigureAwait(false);
                        if (!add_property_set_result.Success)
                        {
                            // The failed result is changed in place and returned, so the caller
                            // sees the step's prefix before the server's message.
                            add_property_set_result.ErrorMessage = "Add property set failed. Error = " + add_property_set_result.ErrorMessage;
                            return add_property_set_result;
                        }
                    }
                }

                if (props.DocumentTypeID != null)
                {
                    // DocumentTypeID is nullable, and its Value is read only inside this null
                    // check.
                    var update_document_type_result = await UpdateDocumentTypeAsync(remote_file_path, props.DocumentTypeID.Value).ConfigureAwait(false);
                    if (!update_document_type_result.Success)
                    {
                        update_document_type_result.ErrorMessage = "Update document type failed. Error = " + update_document_type_result.ErrorMessage;
                        return update_document_type_result;
                    }
                }

                // Update document properties
                var update_document_properties_result = await UpdateDocumentPropertiesAsync(remote_file_path, props.DocumentName, props.Description,
                    props.UpdateInstructions, props.Source, props.Language, props.Author).ConfigureAwait(false);

                // Properties are updated on every call, so null fields in props are sent as they
                // are.
                if (!update_document_properties_result.Success)
                {
                    update_document_properties_result.ErrorMessage = "Update document properties failed. Error = " + update_document_properties_result.ErrorMessage;
                    return update_document_properties_result;
                }

                // Set Document priority
                var set_document_importance_result = await SetDocumentImportanceAsync(remote_file_path, props.Importance).ConfigureAwait(false);
                // Importance is also set on every call, right after the properties.
                if (!set_document_importance_result.Success)
                {
                    set_document_importance_result.ErrorMessage = "Set document importance failed. Error = " + set_document_importance_result.ErrorMessage;
                    return set_document_importance_result;
                }

                // Set Document Completion status
                if (props.PercentComplete > 0 && props.CompletionDate != null)
                {
                    // A PercentComplete of 0 skips this step even when a date is set, and so does
                    // a missing date.
                    var set_document_completion_status_result = await SetDocumentCompletionStatusAsync(remote_file_path, props.PercentComplete, props.CompletionDate.Value).ConfigureAwait(false);
                    if (!set_document_completion_status_result.Success)
                    {
                        set_document_completion_status_result.ErrorMessage = "Set document completion status failed. Error = " + set_document_completion_status_result.ErrorMessage;
                        return set_document_completion_status_result;
                    }
                }

                // Status 2 needs a date. For status 1, RetentionDate.Value throws if no date is
                // set, and the catch turns that into an error result.
                if (((props.RetentionStatus == 1) || (props.RetentionStatus == 2 && props.RetentionDate != null)))
                {
                    // For example, RetentionStatus 2 with a date sends (short)2 and that date.
                    // Other status values skip retention entirely.
                    var set_document_retention_result = await SetDocumentRetentionAsync(remote_file_path, (short)props.RetentionStatus, props.RetentionDate.Value).ConfigureAwait(false);
                    if (!set_document_retention_result.Success)
                    {
                        set_document_retention_result.ErrorMessage = "Set document retention failed. Error = " + set_document_retention_result.ErrorMessage;
                        return set_document_retention_result;
                    }
                }

                // Ownership changes only when Owner is not empty, and SetOwnerAsync is called with
                // ApplytoTree false.
                if (!string.IsNullOrEmpty(props.Owner))
                {
                    // Set Document Ownership
                    var set_owner_result = await SetOwnerAsync(remote_file_path, props.Owner, false).ConfigureAwait(false);
                    if (!set_owner_result.Success)
                    {
                        set_owner_result.ErrorMessage = "Set owner failed. Error = " + set_owner_result.ErrorMessage;
                        return set_owner_result;
                    }
                }

                // Add keywords
                if (!string.IsNullOrEmpty(props.Keywords))
                {
                    // An empty or null Keywords value leaves the document's keywords untouched.
                    var update_document_keywords_result = await UpdateDocumentKeywordsAsync(remote_file_path, props.Keywords).ConfigureAwait(false);
                    if (!update_document_keywords_result.Success)
                    {
                        update_document_keywords_result.ErrorMessage = "Update document keywords failed. Error = " + update_document_keywords_result.ErrorMessage;
                        return update_document_keywords_result;
                    }
                }
                // Add comments
                if (!string.IsNullOrEmpty(props.Comments))
                {
                    // An empty or null Comments value adds no comment.
                    var add_document_comment_result = await AddDocumentCommentAsync(remote_file_path, props.Comments)
                             .ConfigureAwait(false);
                    if (!add_document_comment_result.Success)
                    {
                        add_document_comment_result.ErrorMessage = "Add document comment failed. Error = " + add_document_comment_result.ErrorMessage;
                        return add_document_comment_result;
                    }
                }

                // The flow is submitted only after all the metadata above has been applied.
                if (props.StartWorkflow != null)
                {
                    // Submit document into a flow
                    var submit_document_to_flow_result = await SubmitDocumentToFlowAsync(remote_file_path, props.StartWorkflow)
                        .ConfigureAwait(false);

                    if (!submit_document_to_flow_result.Success)
                    {
                        submit_document_to_flow_result.ErrorMessage = "Submit document to flow failed. Error = " + submit_document_to_flow_result.ErrorMessage;
                        return submit_document_to_flow_result;
                    }
                }

                // Deal with publishing.
                switch (props.Publish)
                {
                    // Publishing runs after the flow submission, so a flow failure stops the
                    // method before anything is published.
                    case PublishingMode.Published:
                        {
                            // Version number 0 is passed as the version to publish. Publish modes
                            // other than Published and Unpublished leave publishing untouched.
                            var publish_document_result = await PublishDocumentAsync(remote_file_path, 0).ConfigureAwait(false);
                            if (!publish_document_result.Success)
                            {
                                publish_document_result.ErrorMessage = "Publish document failed. Error = " + publish_document_result.ErrorMessage;
                                return publish_document_result;
                            }
                            break;
                        }

                    // Unpublishing sends only the path, with no version.
                    case PublishingMode.Unpublished:
                        {
                            var unpublish_document_result = await UnPublishDocumentAsync(remote_file_path).ConfigureAwait(false);
                            if (!unpublish_document_result.Success)
                            {
                                unpublish_document_result.ErrorMessage = "Unpublish document failed. Error = " + unpublish_document_result.ErrorMessage;
                                return unpublish_document_result;
                            }

                            break;
                        }
                }
                // Ok means every requested step succeeded. Skipped steps are not reported.
                return ClientResult.Ok();

            }
            catch (Exception ex)
            {
                Logger.LogException(LogLevel.Error, ex);
                // Only exceptions reach here. Failed steps have already returned their own
                // prefixed results.
                return ClientResult.Error("Upload document failed. Error = " + ex.Message);
            }
        }

        public System.Threading.Tasks.Task<ClientResult> PublishDocumentAsync(string document_path, int version_number)
        {
            // version_number is passed through unchanged. UploadDocumentAsync passes 0.
            return MakeRequest((client) => client.PublishDocumentAsync(new WebServicesApi.PublishDocumentRequest()
            {
                AuthenticationTicket = Session.AuthenticationTicket,
                DocumentPath = document_path,
                VersionNumber = version_number
            })).GetResponseData((response) => response.PublishDocumentResult)
                .RunAsync();
        }

        public System.Threading.Tasks.Task<ClientResult> UnPublishDocumentAsync(string document_path)
        {
            return MakeRequest((client) => client.UnpublishDocumentAsync(new WebServicesApi.UnpublishDocumentRequest()
            {
                AuthenticationTicket = Session.AuthenticationTicket,
                DocumentPath = document_path,
            })).GetResponseData((response) => response.UnpublishDocumentResult)
                .RunAsync();
        }

        /// <summary>
        /// Descendants finds PublishingRequirement elements at any depth, and each one is built
        /// from its text Value. No matches gives an empty list.
        /// </summary>
        public System.Threading.Tasks.Task<ClientResult<List<PublishingRequirement>>> GetPublishingRequirementsAsync(string domain_name)
        {
            return MakeRequest((client) => client.GetPublishingRequirementsAsync(new WebServicesApi.GetPublishingRequirementsRequest()
            {
                AuthenticationTicket = Session.AuthenticationTicket,
                domainname = domain_name,
            })).GetResponseData((response) => response.GetPublishingRequirementsResult)
              .ProcessResult((response) => response.Descendants("PublishingRequirement").Select((element) => new PublishingRequirement(element.Value)).ToList())
              .RunAsync();
        }
        /// <summary>
        /// The session is invalidated in the finally block, even when logout fails or throws, so
        /// the client always ends up unauthenticated locally. Logout is skipped if the session is
        /// not authenticated.
        /// </summary>
        public async System.Threading.Tasks.Task<ClientResult> DisconnectAsync()
        {
            // There is no catch block, so an exception from the logout call reaches the caller
            // after the finally block has run.
            try
            {
                if (Session.IsAuthenticated)
                {
                    // The logout result is returned as it is, whether or not it succeeded.
                    return await MakeRequest((client) => client.LogOutAsync(new WebServicesApi.LogOutRequest()
                    {
                        AuthenticationTicket = Session.AuthenticationTicket
                    }))
                   .GetResponseData((client) => client.LogOutResult)
                   .RunAsync().ConfigureAwait(false);
                }
                // This is reached when the session was not authenticated, and no request is made.
                return ClientResult.Ok();

            }
            finally
            {
                // CredentialsProvider is the one passed to the constructor through the base class.
                Session.Invalidate(CredentialsProvider);
            }
        }

        public System.Threading.Tasks.Task<ClientResult> DeleteDocumentAsync(string document_path)
        {
            // Only the path is sent, and only Success comes back.
            return MakeRequest((client) => client.DeleteDocumentAsync(new WebServicesApi.DeleteDocumentRequest()
            {
                AuthenticationTicket = Session.AuthenticationTicket,
                Path = document_path
            })).GetResponseData((response) => response.DeleteDocumentResult)
                .RunAsync();
        }

        public System.Threading.Tasks.Task<ClientResult<List<CoWorker>>> GetCoWorkersAsync()
        {
            // The co-workers are read from a child element named users, and each of its children
            // becomes a CoWorker.
            return MakeRequest((client) => client.GetCoWorkersAsync(new WebServicesApi.GetCoWorkersRequest()
            {
                AuthenticationTicket = Session.AuthenticationTicket
            })).GetResponseData((response) => response.GetCoWorkersResult)
                .ProcessResult((response) => response.Element("users").Elements().Select((element) => new CoWorker(element)).ToList())
                .RunAsync();
        }
        public System.Threading.Tasks.Task<ClientResult<List<Group>>> GetDomainGroupsAsync(string domain_name)
        {
            // The groups are read from a child element named usergroups, and each of its children
            // becomes a Group.
            return MakeRequest((client) => client.GetDomainGroupsAsync(new WebServicesApi.GetDomainGroupsRequest()
            {
                AuthenticationTicket = Session.AuthenticationTicket,
                DomainName = domain_name
            })).GetResponseData((response) => response.GetDomainGroupsResult)
                .ProcessResult((response) => response.Element("usergroups").Elements().Select((element) => new Group(element)).ToList())
                .RunAsync();
        }

        /// <summary>
        /// The XML built here is a Propertysets root holding one propertyset, which has a Name
        /// attribute and one propertyrow. Each field becomes an attribute of that row, so a
        /// duplicate field name overwrites the earlier value, and a field name that is not a valid
        /// XML name throws.
        /// </summary>
        public System.Threading.Tasks.Task<ClientResult> AddPropertySetRowAsync(string path, UpdatePropertySet property_set_value)
        {
            Logger.LogDebugMessage(LogLevel.Diagnostic, "Creating XML Document");
            // For example, set "Invoice" with fields Amount=10 and Vendor=ACME gives
            // <Propertysets><propertyset Name="Invoice"><propertyrow Amount="10" Vendor="ACME"
            // /></propertyset></Propertysets>.
            XmlDocument xmlDoc = new XmlDocument();

            Logger.LogDebugMessage(LogLevel.Diagnostic, "Creating Root Node");
            XmlElement root = xmlDoc.CreateElement("Propertysets");

            Logger.LogDebugMessage(LogLevel.Diagnostic, "Append Child");
            xmlDoc.AppendChild(root);

            Logger.LogDebugMessage(LogLevel.Diagnostic, "Create parent Node");
            XmlElement propertySet = xmlDoc.CreateElement("propertyset");

            Logger.LogDebugMessage(LogLevel.Diagnostic, "Setting Name Attribute to {0}", property_set_value.Name);
            propertySet.SetAttribute("Name", property_set_value.Name);

            Logger.LogDebugMessage(LogLevel.Diagnostic, "Prepending Child");
            // The root is empty at this point, so prepending the property set gives the same
            // result as appending it.
            xmlDoc.DocumentElement.PrependChild(propertySet);

            Logger.LogDebugMessage(LogLevel.Diagnostic, "Creating 'propertyrow'' element");
            XmlElement child1 = xmlDoc.CreateElement("propertyrow");

            // The attributes are added in the order of the Fields list, and that order appears in
            // the serialized XML.
            foreach (var field in property_set_value.Fields)
            {
                Logger.LogDebugMessage(LogLevel.Diagnostic, string.Format("Adding field: '{0}' value {1}", field.Name, field.Value));
                child1.SetAttribute(field.Name, field.Value);
            }

            Logger.LogDebugMessage(LogLevel.Diagnostic, "Appending Child");
            propertySet.AppendChild(child1);

            // The XML is built synchronously before any task exists, so a SetAttribute exception
            // is thrown to the caller directly.
            var xml_property_set = xmlDoc.OuterXml;

            Logger.LogDebugMessage(LogLevel.Diagnostic, string.Format("Add Property set row at path: {0}", path));

            // The whole property set goes as the serialized string in xmlpset, and only Success
            // comes back.
            return MakeRequest((client) => client.AddPropertySetRowAsync(new WebServicesApi.AddPropertySetRowRequest()
            {
                AuthenticationTicket = Session.AuthenticationTicket,
                Path = path,
                xmlpset = xml_property_set
            })).GetResponseData((response) => response.AddPropertySetRowResult)
                .RunAsync();
        }
    } // class
} // namespace
