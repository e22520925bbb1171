/*
 * Wraps the library web service in async methods that each return a ClientResult. Every request
 * goes through MakeRequest: a callback builds the generated request, GetResponseData picks the
 * result field, an optional ProcessResult parses the XML into library types, and RunAsync runs it.
 * Each callback reads the ticket from the shared Session when it runs. Larger operations chain
 * these calls in order: UploadFileAsync checks or creates the folder, locks an existing document,
 * streams chunks through an upload handler and finalises, and UploadDocumentAsync then sets the
 * metadata. DocumentFileAsync downloads through a download handler, and DisconnectAsync logs out
 * and invalidates the session.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;

using static PriraTor.Connectors.MelriDex.Library.ClientRequestBuilder;

namespace PriraTor.Connectors.MelriDex.Library {
    /// <summary>
    /// Declares no fields of its own. Logger, Session and CredentialsProvider come from
    /// ServiceClientBase, so every method on one instance works with the same session and ticket.
    /// </summary>
    public class ServiceClient : ServiceClientBase {
        /// <summary>
        /// credentials_provider may be left null. It is handed to the base class, and
        /// DisconnectAsync later passes it to Session.Invalidate.
        /// </summary>
        public ServiceClient(
            ILogger logger,
            ISession session,
            ICredentialsProvider credentials_provider = null) : base(logger, session, credentials_provider) {

        }

        /// <summary>
        /// A new ClientRequestBuilder is made for every request, with this client's Logger and the
        /// client itself, so no builder state carries over between calls. The callback receives the
        /// generated service client and returns the task of one service operation.
        /// </summary>
        private ClientRequestBuilderWithTask<TResponse> MakeRequest<TResponse>(MakeTaskDelegate<TResponse> make_task_callback) {
            return new ClientRequestBuilder(Logger, this).Make(make_task_callback);
        }

        /// <summary>
        /// Private, and called only from UploadDocumentAsync when comments are given. As in every
        /// request here, the ticket is read inside the lambda. It is therefore the value Session
        /// holds when the builder invokes the callback, not the value it held when this method was
        /// called.
        /// </summary>
        private Task<ClientResult> AddDocumentCommentAsync(string document_path, string comment_text) {
            return MakeRequest((client) => client.AddDocumentCommentAsync(new WebServicesApi.AddDocumentCommentRequest() {
                AuthenticationTicket = Session.AuthenticationTicket,
                DocumentPath = document_path,
                CommentText = comment_text
            })).GetResponseData((response) => response.AddDocumentCommentResult).RunAsync();
        }

        /// <summary>
        /// Creates a single folder level. CreateFolderPathAsync calls the same service operation
        /// once for each missing level of a deeper path.
        /// </summary>
        public Task<ClientResult> CreateFolderAsync(string path) {
            return MakeRequest((client) => client.CreateFolderAsync(new WebServicesApi.CreateFolderRequest() {
                AuthenticationTicket = Session.AuthenticationTicket,
                Path = path
            })).GetResponseData((response) => response.CreateFolderResult).RunAsync();
        }

        /// <summary>
        /// Has no ProcessResult step, so callers see only whether the call succeeded.
        /// UploadFileAsync treats Success as meaning that the document exists.
        /// </summary>
        public Task<ClientResult> DocumentExistsAsync(string document_path) {
            return MakeRequest((client) => client.DocumentExistsAsync(new WebServicesApi.DocumentExistsRequest() {
                AuthenticationTicket = Session.AuthenticationTicket,
                Path = document_path
            })).GetResponseData((response) => response.DocumentExistsResult).RunAsync();
        }

        /// <summary>
        /// Works in three phases: create a handler that reports Size, ChunkSize and a handler id,
        /// pull chunks into the caller's stream, then delete the handler. The stream is written but
        /// not rewound or closed here, so it is left positioned after the last written byte.
        /// </summary>
        public async Task<ClientResult> DocumentFileAsync(string document_path, Stream stream) {
            try {
                // 100000 is only the preferred chunk size sent to the server. The loop below uses
                // the ChunkSize that the handler reports back.
                var result = await MakeRequest((client) => client.GetDownloadHandlerAsync(new WebServicesApi.GetDownloadHandlerRequest() {
                    AuthenticationTicket = Session.AuthenticationTicket,
                    Path = document_path,
                    PreferedChunkSize = 100000
                })).GetResponseData((response) => response.GetDownloadHandlerResult)
                .ProcessResult((response) => new CreateDownloadHandlerResult(response)).RunAsync().ConfigureAwait(false);

                // A handler that was never created needs no delete, so this return comes before
                // the inner try/finally.
                if( !result.Success ) {
                    result.ErrorMessage = "Create download handler failed. " + result.ErrorMessage;
                    return result;
                }

                // Worked example: Size 250000 and ChunkSize 100000 on an empty stream request
                // offsets 0, 100000 and 200000, if each chunk comes back full. The loop ends once
                // the third chunk brings Length to 250000.
                var download_handler_info = result.Value;
                Logger.LogInformation($"Created download handler '{download_handler_info.DownloadHandler}' FileSize={download_handler_info.Size}");

                // The finally deletes the handler whether the loop completes or throws, so the
                // handler is released on every path after it was created. An exception then
                // continues to the outer catch once the delete has run.
                try {
                    // Loops until the stream holds Size bytes, so the stream should start empty at
                    // position 0; any bytes already in it count toward the total and shift the
                    // requested offsets. StartOffset is taken from the current position, so each
                    // chunk continues where the previous write ended.
                    while( stream.Length < download_handler_info.Size ) {
                        Logger.LogInformation($"Download file chunk: Offset={stream.Position} ChunkSize={download_handler_info.ChunkSize}");

                        // Convert.ToInt32 throws OverflowException once the position passes
                        // int.MaxValue; the outer catch turns that into an error result.
                        var chunk_result = await MakeRequest((client) => client.DownloadFileChunkAsync(new WebServicesApi.DownloadFileChunkRequest() {
                            AuthenticationTicket = Session.AuthenticationTicket,
                            DownloadHandler = download_handler_info.DownloadHandler,
                            ChunkSize = download_handler_info.ChunkSize,
                            StartOffset = Convert.ToInt32(stream.Position)
                        })).GetResponseData((response) => response.DownloadFileChunkResult)
                        .ProcessResult((response) => Convert.FromBase64String(response.Value)).RunAsync().ConfigureAwait(false);

                        // Writes the whole decoded chunk; if the server ever returned an empty
                        // chunk the loop would request the same offset again without end.
                        stream.Write(chunk_result.Value, 0, chunk_result.Value.Length);
                    }
                    // Returned before the finally runs its delete. The delete's own result is
                    // discarded, so only an exception from it changes the outcome, through the
                    // outer catch.
                    return ClientResult.Ok();
                } finally {
                    Logger.LogInformation($"Deleting download handler '{download_handler_info.DownloadHandler}'");
                    await MakeRequest((client) => client.DeleteDownloadHandlerAsync(new WebServicesApi.DeleteDownloadHandlerRequest() {
                        AuthenticationTicket = Session.AuthenticationTicket,
                        DownloadHandler = download_handler_info.DownloadHandler,
                    })).GetResponseData((response) => response.DeleteDownloadHandlerResult).RunAsync().ConfigureAwait(false);
                }
            } catch( Exception ex ) {
                // Catches exceptions that reach this method, such as those from the offset
                // conversion or the stream write. The full exception is logged as a warning, and
                // only its message goes back to the caller.
                Logger.LogWarning(ex, ex.ToString());
                return ClientResult.Error<byte[]>(ex.Message);
            }
        }

        /// <summary>
        /// The list sits one level down: the first child element of the response holds one element
        /// per document type, and each is parsed by DocumentType. First throws when the response
        /// has no child element.
        /// </summary>
        public Task<ClientResult<List<DocumentType>>> GetDocumentTypesAsync() {
            return MakeRequest((client) => client.GetDocumentTypesAsync(new WebServicesApi.GetDocumentTypesRequest() {
                AuthenticationTicket = Session.AuthenticationTicket
            })).GetResponseData((response) => response.GetDocumentTypesResult)
            .ProcessResult((response) => response.Elements().First().Elements().Select((element) => new DocumentType(element)).ToList())
            .RunAsync();
        }

        /// <summary>
        /// Backslashes are trimmed from both ends of the domain name, so "\Sales\" is sent as
        /// "Sales". A null name stays null because of the null-conditional operator.
        /// </summary>
        public Task<ClientResult<List<FlowDefinition>>> GetDomainFlowsAsync(string domain_name) {
            return MakeRequest((client) => client.GetDomainFlowsAsync(new WebServicesApi.GetDomainFlowsRequest() {
                AuthenticationTicket = Session.AuthenticationTicket,
                DomainName = domain_name?.Trim(new char[] { '\\' })
            })).GetResponseData((response) => response.GetDomainFlowsResult)
            .ProcessResult((response) => response.Elements().First().Elements().Select((element) => new FlowDefinition(element)).ToList())
            .RunAsync();
        }

        /// <summary>
        /// Unlike the domain and type lists, the nodes are the direct children of the response,
        /// with no wrapper level. Only rules are requested; owner, property sets, security and
        /// versions are all switched off.
        /// </summary>
        public Task<ClientResult<List<Node>>> GetSubNodesAsync(string path) {
            return MakeRequest((client) => client.GetFoldersAndDocumentsAsync(new WebServicesApi.GetFoldersAndDocumentsRequest() {
                AuthenticationTicket = Session.AuthenticationTicket,
                Path = path,
                withrules = true,
                withOwner = false,
                withpropertysets = false,
                withsecurity = false,
                withVersions = false
            })).GetResponseData((response) => response.GetFoldersAndDocumentsResult)
            .ProcessResult((response) => response.Elements().Select((element) => new Node(element)).ToList())
            .RunAsync();
        }

        /// <summary>
        /// Reads the flows from a FlowDefs child element. If the response has none, Element returns
        /// null and the following Elements call throws NullReferenceException.
        /// include_inherited_flows is passed to the server unchanged.
        /// </summary>
        public Task<ClientResult<List<FlowDefinition>>> GetFolderFlowsAsync(string folder_path, bool include_inherited_flows) {
            return MakeRequest((client) => client.GetFolderFlowsAsync(new WebServicesApi.GetFolderFlowsRequest() {
                AuthenticationTicket = Session.AuthenticationTicket,
                FolderPath = folder_path,
                IncludeInheritedFlows = include_inherited_flows
            })).GetResponseData((response) => response.GetFolderFlowsResult)
            .ProcessResult((response) => response.Element("FlowDefs").Elements().Select((element) => new FlowDefinition(element)).ToList())
            .RunAsync();
        }

        /// <summary>
        /// Only the first child element of the response is turned into a Node; any further children
        /// are ignored.
        /// </summary>
        public Task<ClientResult<Node>> GetDomainAsync(string domain) {
            return MakeRequest((client) => client.GetDomainAsync(new WebServicesApi.GetDomainRequest() {
                AuthenticationTicket = Session.AuthenticationTicket,
                DomainName = domain
            })).GetResponseData((response) => response.GetDomainResult)
            .ProcessResult((response) => new Node(response.Elements().First()))
            .RunAsync();
        }

        /// <summary>
        /// Returns the folder as a Node. FolderExistsAsync calls the same service operation but
        /// discards the data and keeps only the success flag.
        /// </summary>
        public Task<ClientResult<Node>> GetFolderAsync(string folder_path) {
            return MakeRequest((client) => client.GetFolderAsync(new WebServicesApi.GetFolderRequest() {
                AuthenticationTicket = Session.AuthenticationTicket,
                Path = folder_path
            })).GetResponseData((response) => response.GetFolderResult)
            .ProcessResult((response) => new Node(response.Elements().First()))
            .RunAsync();
        }

        /// <summary>
        /// The domains are the top nodes of the library tree. They sit inside the first child of
        /// the response rather than directly under it.
        /// </summary>
        public Task<ClientResult<List<Node>>> GetLibraryNodesAsync() {
            return MakeRequest((client) => client.GetDomainsAsync(new WebServicesApi.GetDomainsRequest() {
                AuthenticationTicket = Session.AuthenticationTicket
            })).GetResponseData((response) => response.GetDomainsResult)
            .ProcessResult((response) => response.Elements().First().Elements().Select((element) => new Node(element)).ToList())
            .RunAsync();
        }

        /// <summary>
        /// Favourites come back as direct children of the response, and each is parsed as a Node.
        /// Security is requested here, whereas GetSubNodesAsync leaves it out.
        /// </summary>
        public Task<ClientResult<List<Node>>> GetFavouritesAsync() {
            return MakeRequest((client) => client.GetFavoritesAsync(new WebServicesApi.GetFavoritesRequest() {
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
        /// Takes no search arguments. The page comes from the results of the search last run in
        /// this session, so SearchAsync has to be called first.
        /// </summary>
        public Task<ClientResult<SearchResultPage>> GetNextSearchPageAsync() {
            return MakeRequest((client) => client.GetNextSearchPageAsync(new WebServicesApi.GetNextSearchPageRequest() {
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
        /// Uses the same options and parsing as GetNextSearchPageAsync but moves back one page.
        /// </summary>
        public Task<ClientResult<SearchResultPage>> GetPreviousSearchPageAsync() {
            return MakeRequest((client) => client.GetPreviousSearchPageAsync(new WebServicesApi.GetPreviousSearchPageRequest() {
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
        /// The definition is the first child of the response. The PropertySet constructor turns
        /// each child of its Fields element into a PropertySetField.
        /// </summary>
        public Task<ClientResult<PropertySet>> GetPropertySetDefinitionAsync(string property_set_name) {
            return MakeRequest((client) => client.GetPropertySetDefinitionAsync(new WebServicesApi.GetPropertySetDefinitionRequest() {
                AuthenticationTicket = Session.AuthenticationTicket,
                PropertySetName = property_set_name
            }))
            .GetResponseData((response) => response.GetPropertySetDefinitionResult)
            .ProcessResult((response) => new PropertySet(response.Elements().First()))
            .RunAsync();
        }

        /// <summary>
        /// The flags ask only for property sets that apply to documents within the given domain, so
        /// sets that apply to folders or users are left out.
        /// </summary>
        public Task<ClientResult<List<PropertySet>>> GetPropertySetDefinitionsAsync(string domain) {
            return MakeRequest((client) => client.GetPropertySetDefinitions1Async(new WebServicesApi.GetPropertySetDefinitions1Request() {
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
        /// Example: if the first child of the response holds rows &lt;row Code="A"
        /// Label="Alpha"/&gt; and &lt;row Code="B" Label="Beta"/&gt;, the result has Columns Code
        /// and Label and two items carrying those values.
        /// </summary>
        public Task<ClientResult<FieldOptions>> GetPropertySetFieldOptionsAsync(string property_set_name, string property_name, string option_filter) {
            return MakeRequest((client) => client.GetPropertySetFieldOptionsAsync(new WebServicesApi.GetPropertySetFieldOptionsRequest() {
                AuthenticationTicket = Session.AuthenticationTicket,
                OptionFilter = option_filter,
                PropertyFieldName = property_name,
                PropertySetName = property_set_name
            })).GetResponseData((response) => response.GetPropertySetFieldOptionsResult)
            .ProcessResult((response) => {
                var result = new FieldOptions();
                // An empty response gives an empty FieldOptions, not an error.
                if( response.Elements().Any() ) {
                    var table = response.Elements().First().Elements();
                    if( table.Any() ) {
                        // Column names come from the attributes of the first row only; later rows
                        // may set values under other names.
                        foreach( XAttribute attr in table.First().Attributes() )
                            result.Columns.Add(attr.Name.LocalName);

                        // Every row, including the first, becomes an item. Values are set by
                        // attribute name whether or not that name is among Columns.
                        foreach( XElement element in table ) {
                            var item = result.Add();
                            foreach( XAttribute attr in element.Attributes() )
                                item.SetValue(attr.Name.LocalName, attr.Value);
                        }
                    }
                }
                return result;
            })
            .RunAsync();
        }

        /// <summary>
        /// Delegates to GetDocumentAsync, so the request options and the parsing are the same for
        /// both.
        /// </summary>
        public Task<ClientResult<DocumentInfo>> GetDocumentByIdAsync(int document_id) {

            // A document id is addressed through the path form "~D" plus the id, for example id 42
            // becomes "~D42".
            return GetDocumentAsync($"~D{document_id}");
        }

        /// <summary>
        /// Owner, property sets, security and versions are all left out of the request. The
        /// DocumentInfo is built from the first child of the response, and UploadFileAsync reads
        /// its Id and CheckoutBy.
        /// </summary>
        public Task<ClientResult<DocumentInfo>> GetDocumentAsync(string document_path) {
            return MakeRequest((client) => client.GetDocumentAsync(new WebServicesApi.GetDocumentRequest() {
                AuthenticationTicket = Session.AuthenticationTicket,
                Path = document_path,
                withOwner = false,
                withPropertySets = false,
                withSecurity = false,
                withVersions = false
            })).GetResponseData((response) => response.GetDocumentResult)
            .ProcessResult((response) => new DocumentInfo(response.Elements().First()))
            .RunAsync();
        }

        /// <summary>
        /// Locks through the "~D" id path. UploadFileAsync and UploadFileByIdAsync both call this
        /// method without reading its result.
        /// </summary>
        public Task<ClientResult> LockDocumentAsync(int document_id) {
            return MakeRequest((client) => client.LockAsync(new WebServicesApi.LockRequest() {
                AuthenticationTicket = Session.AuthenticationTicket,
                Path = $"~D{document_id}"
            })).GetResponseData((response) => response.LockResult).RunAsync();
        }

        /// <summary>
        /// Not async, because the XML is built before any request is made. The exception for an
        /// invalid object type is therefore thrown to the caller directly; it does not come back
        /// inside a task or a ClientResult.
        /// </summary>
        public Task<ClientResult> SearchAsync(string search_folder, string search_name, string search_number, string search_object_type, string sort_by, bool ascending_order) {
            var xml = new XmlDocument();
            // Builds criteria as ITEM elements with NAME and VALUE attributes; SEARCHSCOPE is
            // always ONLINE.
            xml.LoadXml("<search/>");

            var xml_item = xml.CreateElement("ITEM");
            xml_item.SetAttribute("NAME", "SEARCHSCOPE");
            xml_item.SetAttribute("VALUE", "ONLINE");
            xml.DocumentElement.AppendChild(xml_item);

            // A null or empty name adds no DOCUMENTNAME item. XmlDocument escapes attribute
            // values, so quotes or angle brackets in the name stay part of the value.
            if( !string.IsNullOrEmpty(search_name) ) {
                xml_item = xml.CreateElement("ITEM");
                xml_item.SetAttribute("NAME", "DOCUMENTNAME");
                xml_item.SetAttribute("VALUE", search_name);
                xml.DocumentElement.AppendChild(xml_item);
            }

            if( !string.IsNullOrEmpty(search_number) ) {
                xml_item = xml.CreateElement("ITEM");
                // Object types containing neither "DOCUMENT" nor "FOLDER" leave the item without a
                // NAME. The check below then throws, so no request is sent. A null object type
                // throws NullReferenceException here or below.
                if( search_object_type.Contains("DOCUMENT") )
                    xml_item.SetAttribute("NAME", "DOCUMENTID");
                else if( search_object_type.Contains("FOLDER") )
                    xml_item.SetAttribute("NAME", "FOLDERBYID");
                xml_item.SetAttribute("VALUE", search_number);
                xml.DocumentElement.AppendChild(xml_item);
            }

            // OBJECTTYPENAME is always added, and the checks use case-sensitive Contains:
            // "DOCUMENTSONLY" selects documents, while "documentsonly" throws. A value containing
            // both words counts as documents, because DOCUMENT is tested first.
            xml_item = xml.CreateElement("ITEM");
            xml_item.SetAttribute("NAME", "OBJECTTYPENAME");
            if( search_object_type.Contains("DOCUMENT") )
                xml_item.SetAttribute("VALUE", "DOCUMENTSONLY");
            else if( search_object_type.Contains("FOLDER") )
                xml_item.SetAttribute("VALUE", "FOLDERSONLY");
            else
                throw new Exception("Search Error: Invalid object type Specified. Must be FOLDERSONLY or DOCUMENTSONLY!");
            xml.DocumentElement.AppendChild(xml_item);

            // Example: folder "\Sales", name "Report" and type "DOCUMENTSONLY" give the items in
            // this order: SEARCHSCOPE ONLINE, DOCUMENTNAME Report, OBJECTTYPENAME DOCUMENTSONLY,
            // FOLDER \Sales.
            if( !string.IsNullOrEmpty(search_folder) ) {
                xml_item = xml.CreateElement("ITEM");
                xml_item.SetAttribute("NAME", "FOLDER");
                xml_item.SetAttribute("VALUE", search_folder);
                xml.DocumentElement.AppendChild(xml_item);
            }

            // Only success or failure is returned. The hits are read afterwards, one page at a
            // time, through GetNextSearchPageAsync and GetPreviousSearchPageAsync. sort_by is
            // passed through without checking.
            return MakeRequest((client) => client.SearchAsync(new WebServicesApi.SearchRequest() {
                AuthenticationTicket = Session.AuthenticationTicket,
                xmlcriteria = xml.OuterXml,
                SortBy = sort_by,
                AscendingOrder = ascending_order
            })).GetResponseData((response) => response.SearchResult).RunAsync();
        }

        /// <summary>
        /// Private step of UploadDocumentAsync, which calls it only when PercentComplete is
        /// positive and a CompletionDate is given.
        /// </summary>
        private Task<ClientResult> SetDocumentCompletionStatusAsync(string document_path, int percent_complete, DateTime completion_date) {
            return MakeRequest((client) => client.SetDocumentCompletionStatusAsync(new WebServicesApi.SetDocumentCompletionStatusRequest() {
                AuthenticationTicket = Session.AuthenticationTicket,
                CompletionDate = completion_date,
                Path = document_path,
                PercentComplete = percent_complete
            })).GetResponseData((response) => response.SetDocumentCompletionStatusResult)
                .RunAsync();
        }

        /// <summary>
        /// The importance is sent as a short. The levels listed by Importance.GetAll run from 0 for
        /// Low to 3 for Vital, but no check here limits the value to that range.
        /// </summary>
        private Task<ClientResult> SetDocumentImportanceAsync(string document_path, short importance) {
            return MakeRequest((client) => client.SetDocumentImportanceAsync(new WebServicesApi.SetDocumentImportanceRequest() {
                AuthenticationTicket = Session.AuthenticationTicket,
                Importance = importance,
                Path = document_path
            })).GetResponseData((response) => response.SetDocumentImportanceResult)
                .RunAsync();
        }

        /// <summary>
        /// UploadDocumentAsync reaches this only with status 1 or 2, narrowed to short by a cast.
        /// </summary>
        private Task<ClientResult> SetDocumentRetentionAsync(string document_path, short retention_status, DateTime retain_until) {
            return MakeRequest((client) => client.SetDocumentRetentionAsync(new WebServicesApi.SetDocumentRetentionRequest() {
                AuthenticationTicket = Session.AuthenticationTicket,
                Path = document_path,
                RetainUntil = retain_until,
                RetentionStatus = retention_status
            })).GetResponseData((response) => response.SetDocumentRetentionResult)
                .RunAsync();
        }

        /// <summary>
        /// apply_to_tree is passed through unchanged. UploadDocumentAsync always passes false, so
        /// only the document itself changes owner.
        /// </summary>
        private Task<ClientResult> SetOwnerAsync(string path, string owner_name, bool apply_to_tree) {
            return MakeRequest((client) => client.SetOwnerAsync(new WebServicesApi.SetOwnerRequest() {
                AuthenticationTicket = Session.AuthenticationTicket,
                ApplytoTree = apply_to_tree,
                NewOwnerUserName = owner_name,
                Path = path
            })).GetResponseData((response) => response.SetOwnerResult)
                .RunAsync();
        }

        /// <summary>
        /// Group and player ids are sent as comma-separated strings, so GroupIds [3, 7] becomes
        /// "3,7", and a null list becomes an empty string. The flow id is sent as its decimal text.
        /// </summary>
        public Task<ClientResult> SubmitDocumentToFlowAsync(string document_path, FlowStartProperties props) {
            return MakeRequest((client) => client.SubmitDocumentToFlow1Async(new WebServicesApi.SubmitDocumentToFlow1Request() {
                AuthenticationTicket = Session.AuthenticationTicket,
                FlowDefID = props.FlowDefinitionId.ToString(),
                Path = document_path,
                StepGroupIDs = string.Join(",", props.GroupIds ?? new List<int>()),
                StepPlayerIDs = string.Join(",", props.PlayerIds ?? new List<int>())
            })).GetResponseData((response) => response.SubmitDocumentToFlow1Result)
            .RunAsync();
        }

        /// <summary>
        /// Sends force = true. UploadFileAsync uses this call to force unlock a document that
        /// someone has checked out, and both upload methods use it to release their own lock.
        /// </summary>
        public Task<ClientResult> UnlockDocumentAsync(int document_id) {
            return MakeRequest((client) => client.UnLockAsync(new WebServicesApi.UnLockRequest {
                AuthenticationTicket = Session.AuthenticationTicket,
                force = true,
                Path = $"~D{document_id}"
            })).GetResponseData((response) => response.UnLockResult).RunAsync();
        }

        /// <summary>
        /// The keywords are sent as one string exactly as given. UploadDocumentAsync skips this
        /// call when they are null or empty.
        /// </summary>
        public Task<ClientResult> UpdateDocumentKeywordsAsync(string document_path, string keywords) {
            return MakeRequest((client) => client.UpdateDocumentKeywordsAsync(new WebServicesApi.UpdateDocumentKeywordsRequest() {
                AuthenticationTicket = Session.AuthenticationTicket,
                Keywords = keywords,
                Path = document_path
            })).GetResponseData((response) => response.UpdateDocumentKeywordsResult).RunAsync();
        }

        /// <summary>
        /// Each null argument is sent as an empty string rather than null, so every field of the
        /// request is set.
        /// </summary>
        public Task<ClientResult> UpdateDocumentPropertiesAsync(string document_path, string document_name, string description, string update_instructions, string source, string language, string author) {
            return MakeRequest((client) => client.UpdateDocumentProperties1Async(new WebServicesApi.UpdateDocumentProperties1Request() {
                AuthenticationTicket = Session.AuthenticationTicket,
                NewDescription = description ?? "",
                NewDocumentAuthor = author ?? "",
                NewDocumentLanguage = language ?? "",
                NewDocumentName = document_name ?? "",
                NewDocumentSource = source ?? "",
                NewUpdateInstructions = update_instructions ?? "",
                Path = document_path
            })).GetResponseData((response) => response.UpdateDocumentProperties1Result).RunAsync();
        }

        /// <summary>
        /// Private step of UploadDocumentAsync, run only when a DocumentTypeID is given.
        /// </summary>
        private Task<ClientResult> UpdateDocumentTypeAsync(string document_path, int document_type_id) {
            return MakeRequest((client) => client.UpdateDocumentTypeAsync(new WebServicesApi.UpdateDocumentTypeRequest() {
                AuthenticationTicket = Session.AuthenticationTicket,
                DocumentTypeID = document_type_id,
                Path = document_path
            })).GetResponseData((response) => response.UpdateDocumentTypeResult).RunAsync();
        }

        public async Task<ClientResult> AssociateDocumentsAsync(string source_path, List<AssociatedDocument> associated_documents) {
            // A null list counts as nothing to associate. Processing stops at the first failure,
            // so earlier associations stay in place.
            if( associated_documents != null ) {
                foreach( AssociatedDocument document in associated_documents ) {
                    // Each association is a separate request. The association type is converted
                    // with Convert.ToInt32 to the integer id that the service takes.
                    var result = await MakeRequest((client) => client.AssociateDocumentAsync(new WebServicesApi.AssociateDocumentRequest() {
                        AuthenticationTicket = Session.AuthenticationTicket,
                        AssociateWith_ItemPath = document.AssociatedDocumentPath,
                        AssociationTypeID = Convert.ToInt32(document.AssociationType),
                        DocumentPath = source_path
                    })).GetResponseData((response) => response.AssociateDocumentResult).RunAsync().ConfigureAwait(false);

                    // The warning is logged without the server's reason; the reason goes only into
                    // the returned error message.
                    if( !result.Success ) {
                        Logger.LogWarning($"Failed to associate document {document.AssociatedDocumentPath} to document {source_path}");
                        return ClientResult.Error($"Failed to associate document {document.AssociatedDocumentPath} to document {source_path}. Reason={result.ErrorMessage}");
                    }
                }
            }
            return ClientResult.Ok();
        }

        /// <summary>
        /// Private, and called by UploadFileAsync when the target folder is missing. Each level
        /// costs one existence check and, if that check fails, one create request.
        /// </summary>
        private async Task<ClientResult> CreateFolderPathAsync(string folder_path) {
            try {
                // Empty entries are dropped, so doubled or trailing backslashes collapse and
                // "\a\\b\" gives the parts a and b. An empty path, or one made only of
                // backslashes, yields no parts and returns Ok without any request. A null path
                // throws NullReferenceException, which the catch turns into an error.
                var folder_parts = folder_path.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);

                // Every path is rebuilt from the root with a trailing backslash, whatever the
                // input's leading form, so "a\b" and "\a\b" lead to the same checks.
                string current_path = "\\";

                // Both counters always hold the same value, so each step appends the next part.
                // "\a\b" checks "\a\" and then "\a\b\", creating each level that is missing.
                for( int loop_index = 0, part_index = 0; part_index < folder_parts.Length; part_index++, loop_index++ ) {
                    current_path += folder_parts[loop_index] + "\\";

                    // Any failure to read the folder, not only absence, leads to a create attempt.
                    if( !(await FolderExistsAsync(current_path).ConfigureAwait(false)).Success ) {


                        // A failed create stops the walk at that level, and the levels created
                        // before it remain.
                        var result = await MakeRequest((client) => client.CreateFolderAsync(new WebServicesApi.CreateFolderRequest() {
                            AuthenticationTicket = Session.AuthenticationTicket,
                            Path = current_path
                        })).GetResponseData((response) => response.CreateFolderResult).RunAsync().ConfigureAwait(false);

                        if( !result.Success )
                            return result;
                    }
                }
                return ClientResult.Ok();
            } catch( Exception ex ) {
                Logger.LogWarning(ex, ex.ToString());
                return ClientResult.Error(ex.Message);
            }
        }

        /// <summary>
        /// Calls GetFolder without a ProcessResult step. Existence is read from Success alone, so
        /// callers treat any failure of the call as an absent folder.
        /// </summary>
        public Task<ClientResult> FolderExistsAsync(string folder_path) {
            return MakeRequest((client) => client.GetFolderAsync(new WebServicesApi.GetFolderRequest() {
                AuthenticationTicket = Session.AuthenticationTicket,
                Path = folder_path,
                withOwner = false,
                withPropertySets = false,
                WithRules = false,
                withSecurity = false
            })).GetResponseData((response) => response.GetFolderResult)
            .RunAsync();
        }

        /// <summary>
        /// Splits the path and makes sure the folder exists. With allow_version_control, an
        /// existing document is locked, after a force unlock if it is checked out. Chunks then go
        /// through an upload handler, the upload is finalised, and the document is unlocked. A new
        /// document is never locked, and the content stream is read from its current position and
        /// not closed.
        /// </summary>
        public async Task<ClientResult<UploadFileResult>> UploadFileAsync(Stream content, string remote_file_path, string version_comments, bool allow_version_control) {
            // Both are read by the outer finally: document_locked tells it whether an unlock is
            // still owed, and document_info supplies the id to unlock.
            DocumentInfo document_info = null;
            bool document_locked = false;
            try {
                var folder_separator_index = remote_file_path.LastIndexOf('\\');

                // Rejects a path with no backslash, one starting at index 0, or one ending in a
                // backslash. For example "\a.txt" is rejected because the separator is at index 0,
                // and "\dir\a.txt" gives folder "\dir" and file "a.txt".
                if( folder_separator_index <= 0 || folder_separator_index == remote_file_path.Length - 1) {
                    Logger.LogWarning($"Remote file path '{remote_file_path}' is missing folder or filename component");
                    return ClientResult.Error<UploadFileResult>($"Remote file path '{remote_file_path}' is missing folder or filename component");
                }

                var remote_folder = remote_file_path.Substring(0, folder_separator_index);
                var remote_filename = remote_file_path.Substring(folder_separator_index + 1);

                // The folder tree is only created when the folder is missing;
                // CreateFolderPathAsync walks the path one level at a time.
                if( !(await FolderExistsAsync(remote_folder).ConfigureAwait(false)).Success ) {
                    // The folder is checked here without a trailing backslash, while
                    // CreateFolderPathAsync checks each level with one.
                    var result = await CreateFolderPathAsync(remote_folder).ConfigureAwait(false);

                    if( !result.Success )
                        return ClientResult.Error<UploadFileResult>($"Unable to create folder path '{remote_folder}'. Error = {result.ErrorMessage}");
                }

                if( allow_version_control ) {
                    // Existence is taken from Success alone. If the check fails for any reason,
                    // the upload goes ahead as for a new document, with no lock.
                    if( (await DocumentExistsAsync(remote_file_path).ConfigureAwait(false)).Success ) {
                        var document_info_result = await GetDocumentAsync(remote_file_path).ConfigureAwait(false);
                        if( !document_info_result.Success )
                            return ClientResult.Error<UploadFileResult>($"Unable to get document info for file '{remote_file_path}'. Error = {document_info_result.ErrorMessage}");

                        document_info = document_info_result.Value;

                        // A document checked out by anyone is force unlocked before the upload,
                        // and then locked again under this session.
                        if( !string.IsNullOrEmpty(document_info.CheckoutBy) ) {
                            var unlock_result = await UnlockDocumentAsync(document_info.Id).ConfigureAwait(false);
                            if( !unlock_result.Success )
                                return ClientResult.Error<UploadFileResult>($"Unable to unlock file '{remote_file_path}'. Error = {unlock_result.ErrorMessage}");
                        }

                        // The lock result is ignored; the upload goes ahead even if locking fails.
                        await LockDocumentAsync(document_info.Id).ConfigureAwait(false);
                        // Set even when the lock call failed, so the finally below still attempts
                        // an unlock.
                        document_locked = true;
                    }
                }

                Logger.LogInformation($"Creating upload handler");

                // No path goes to the handler. The target path is given only when the upload is
                // finalised below.
                var create_upload_handler_result = await MakeRequest((client) => client.CreateUploadHandlerAsync(new WebServicesApi.CreateUploadHandlerRequest() {
                    AuthenticationTicket = Session.AuthenticationTicket,
                    PreferedChunkSize = 100000
                })).GetResponseData((response) => response.CreateUploadHandlerResult)
                .ProcessResult((response) => new CreateUploadHandlerResult(response))
                .RunAsync().ConfigureAwait(false);

                // Returning here leaves no handler to delete, but a lock taken above is still
                // released by the outer finally.
                if( !create_upload_handler_result.Success )
                    return ClientResult.Error<UploadFileResult>($"Create upload handler failed. Error = {create_upload_handler_result.ErrorMessage}");

                var upload_handler = create_upload_handler_result.Value;
                // One buffer is reused for every chunk, and only its first bytes_read bytes are
                // copied out for each request.
                var buffer = new byte[upload_handler.ChunkSize];
                bool last_chunk = false;

                try {

                    while( !last_chunk ) {
                        // Worked example: with ChunkSize 100000 and a 250000-byte stream at
                        // position 0, and reads that fill the buffer, the reads return 100000,
                        // 100000 and 50000. Only the third leaves Position equal to Length, so
                        // three chunks are sent. A 200000-byte stream ends after two chunks, with
                        // no empty third one.
                        var bytes_read = content.Read(buffer, 0, upload_handler.ChunkSize);

                        // The last chunk is detected by position reaching length, so the stream
                        // must be seekable and read from its current position; an already
                        // exhausted stream sends one empty chunk marked last.
                        last_chunk = content.Position == content.Length;

                        // The CRC covers only the bytes read into the buffer, not the whole
                        // buffer, so a short final chunk still gets a checksum that matches the
                        // bytes sent. The checksum is sent as uppercase hex, for example 255
                        // becomes "FF".
                        var crc = EncryptionUtil.Crc32(0, buffer, 0, bytes_read);
                        // Convert.ToString with base 16 adds no leading zeros, so a CRC of
                        // 0x00ABCDEF is sent as "ABCDEF".
                        var checksum_string = Convert.ToString(crc, 16).ToUpper();

                        Logger.LogInformation($"Uploading file chunk: ChunkSize={bytes_read} LastChunk={last_chunk} UploadHandler='{upload_handler.UploadHandler}'");

                        // The chunk result is not checked, so a failed chunk only shows up when
                        // the upload is finalised below.
                        await MakeRequest((client) => client.UploadFileChunkAsync(new WebServicesApi.UploadFileChunkRequest() {
                            AuthenticationTicket = Session.AuthenticationTicket,
                            ChunkHEXCRC = checksum_string,
                            FileChunk = buffer.Take(bytes_read).ToArray(),
                            LastChunk = last_chunk,
                            UploadHandler = upload_handler.UploadHandler
                        })).GetResponseData((response) => response.UploadFileChunkResult)
                        .RunAsync().ConfigureAwait(false);
                    }

                    // Finalising attaches the uploaded bytes to remote_file_path with the given
                    // version comments. UploadFileResult is built from the response, and its
                    // DocumentName is compared below.
                    var upload_file_result = await MakeRequest((client) => client.UploadDocumentWithHandler1Async(new WebServicesApi.UploadDocumentWithHandler1Request() {
                        AuthenticationTicket = Session.AuthenticationTicket,
                        Path = remote_file_path,
                        UploadHandler = upload_handler.UploadHandler,
                        VersionComments = version_comments
                    })).GetResponseData((response) => response.UploadDocumentWithHandler1Result)
                    .ProcessResult((response) => new UploadFileResult(response))
                    .RunAsync().ConfigureAwait(false);

                    // This return still runs both finally blocks: the upload handler is deleted
                    // first, then the document is unlocked if it was locked.
                    if( !upload_file_result.Success ) {
                        return ClientResult.Error<UploadFileResult>("Upload document with handler failed. Error = " + upload_file_result.ErrorMessage);
                    } else {

                        // Check that the result filename is the same as the provided filename. If not, update the remote file path to use the new filename.
                        var result_filename = upload_file_result.Value.DocumentName;

                        // The server may rename the file. The changed path is only a local value
                        // and is not part of the returned result.
                        if( !string.IsNullOrEmpty(result_filename) && !string.Equals(result_filename, remote_filename, StringComparison.CurrentCultureIgnoreCase) ) {
                            Logger.LogInformation($"Remote filename changed to '{result_filename}' on server");
                            remote_file_path = Path.Combine(remote_folder, result_filename);
                        }

                        // The unlock runs after a successful upload; on a failure the finally
                        // below unlocks the document.
                        if( allow_version_control && document_info != null ) {
                            await UnlockDocumentAsync(document_info.Id).ConfigureAwait(false);
                            document_locked = false;
                        }

                        // document_locked is already false here, so the outer finally does not
                        // unlock a second time; the handler delete still runs.
                        return upload_file_result;
                    }
                } finally {
                    Logger.LogInformation($"Deleting upload handler '{upload_handler.UploadHandler}'");
                    // Runs before the outer catch and finally, so the handler is deleted before
                    // any unlock. Its result is discarded.
                    await MakeRequest((client) => client.DeleteUploadHandlerAsync(new WebServicesApi.DeleteUploadHandlerRequest() {
                        AuthenticationTicket = Session.AuthenticationTicket,
                        UploadHandler = upload_handler.UploadHandler
                    })).GetResponseData((response) => response.DeleteUploadHandlerResult).RunAsync().ConfigureAwait(false);
                }
            } catch( Exception ex ) {
                // Catches exceptions from every step, including a null path, which makes
                // LastIndexOf throw, and failing stream reads. Only the message is returned, with
                // a prefix.
                Logger.LogWarning(ex, ex.ToString());
                return ClientResult.Error<UploadFileResult>("Upload file failed. Error = " + ex.Message);
            } finally {
                // document_info is set whenever document_locked is true, because the flag is only
                // set after document_info has been assigned.
                if( document_locked )
                    await UnlockDocumentAsync(document_info.Id).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Runs the same chunked upload as UploadFileAsync but addresses the document by its "~D"
        /// id path. It makes no folder, existence or checkout checks: the document is locked first
        /// and unlocked at the end.
        /// </summary>
        public async Task<ClientResult<UploadFileResult>> UploadFileByIdAsync(Stream content, int document_id, string version_comments) {
            bool document_locked = false;
            try {
                // The lock result is ignored. The unlock below runs after a successful upload,
                // and the finally unlocks the document on a failure.
                await LockDocumentAsync(document_id).ConfigureAwait(false);
                document_locked = true;

                Logger.LogInformation($"Creating upload handler");

                var create_upload_handler_result = await MakeRequest((client) => client.CreateUploadHandlerAsync(new WebServicesApi.CreateUploadHandlerRequest() {
                    AuthenticationTicket = Session.AuthenticationTicket,
                    PreferedChunkSize = 100000
                })).GetResponseData((response) => response.CreateUploadHandlerResult)
                .ProcessResult((response) => new CreateUploadHandlerResult(response))
                .RunAsync().ConfigureAwait(false);

                // Returning here still unlocks the document through the outer finally, because
                // document_locked is already true.
                if( !create_upload_handler_result.Success )
                    return ClientResult.Error<UploadFileResult>("Create upload handler failed. Error = " + create_upload_handler_result.ErrorMessage);

                var upload_handler = create_upload_handler_result.Value;
                var buffer = new byte[upload_handler.ChunkSize];
                bool last_chunk = false;

                try {

                    while( !last_chunk ) {
                        // Chunking, end detection and checksums work as in UploadFileAsync, and
                        // the same rules for a seekable stream apply.
                        var bytes_read = content.Read(buffer, 0, upload_handler.ChunkSize);

                        last_chunk = content.Position == content.Length;

                        var crc = EncryptionUtil.Crc32(0, buffer, 0, bytes_read);
                        var checksum_string = Convert.ToString(crc, 16).ToUpper();

                        Logger.LogInformation($"Uploading file chunk: ChunkSize={bytes_read} LastChunk={last_chunk} UploadHandler='{upload_handler.UploadHandler}'");

                        await MakeRequest((client) => client.UploadFileChunkAsync(new WebServicesApi.UploadFileChunkRequest() {
                            AuthenticationTicket = Session.AuthenticationTicket,
                            ChunkHEXCRC = checksum_string,
                            FileChunk = buffer.Take(bytes_read).ToArray(),
                            LastChunk = last_chunk,
                            UploadHandler = upload_handler.UploadHandler
                        })).GetResponseData((response) => response.UploadFileChunkResult)
                        .RunAsync().ConfigureAwait(false);
                    }

                    // The target is the "~D" path of the id, so the upload lands on that existing
                    // document and not on a folder path.
                    var upload_file_result = await MakeRequest((client) => client.UploadDocumentWithHandler1Async(new WebServicesApi.UploadDocumentWithHandler1Request() {
                        AuthenticationTicket = Session.AuthenticationTicket,
                        Path = $"~D{document_id}",
                        UploadHandler = upload_handler.UploadHandler,
                        VersionComments = version_comments
                    })).GetResponseData((response) => response.UploadDocumentWithHandler1Result)
                    .ProcessResult((response) => new UploadFileResult(response))
                    .RunAsync().ConfigureAwait(false);

                    if( !upload_file_result.Success ) {
                        return ClientResult.Error<UploadFileResult>("Upload document with handler failed. Error = " + upload_file_result.ErrorMessage);
                    } else {
                        // Clearing the flag after this unlock keeps the outer finally from
                        // unlocking a second time.
                        await UnlockDocumentAsync(document_id).ConfigureAwait(false);
                        document_locked = false;
                        return upload_file_result;
                    }
                } finally {
                    Logger.LogInformation($"Deleting upload handler '{upload_handler.UploadHandler}'");
                    await MakeRequest((client) => client.DeleteUploadHandlerAsync(new WebServicesApi.DeleteUploadHandlerRequest() {
                        AuthenticationTicket = Session.AuthenticationTicket,
                        UploadHandler = upload_handler.UploadHandler
                    })).GetResponseData((response) => response.DeleteUploadHandlerResult).RunAsync().ConfigureAwait(false);
                }
            } catch( Exception ex ) {
                Logger.LogWarning(ex, ex.ToString());
                return ClientResult.Error<UploadFileResult>("Upload file by id failed. Error = " + ex.Message);
            } finally {
                if( document_locked )
                    await UnlockDocumentAsync(document_id).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Sets the metadata of a document already at remote_file_path, one service call per
        /// property, in a fixed order: property set rows, type, descriptive fields, importance,
        /// completion, retention, owner, keywords, comment, workflow, then publishing. The first
        /// failing call ends the method with its error prefixed, and changes made by earlier calls
        /// stay in place.
        /// </summary>
        public async Task<ClientResult> UploadDocumentAsync(string remote_file_path, UploadDocumentProperties props) {
            try {
                // document name cannot contain any slash characters.
                if( props.DocumentName.Contains('\\') || props.DocumentName.Contains('/') ) {
                    // A null DocumentName throws on Contains, and the catch below turns that into
                    // an error result before any request is sent.
                    Logger.LogWarning("Document name has invalid characters");
                    return ClientResult.Error("Document name has invalid characters.");
                }
                // Each entry in the list adds one property set row; a null list adds none.
                if( props.PropertySets != null ) {
                    foreach( UpdatePropertySet property_set in props.PropertySets ) {
                        var result = await AddPropertySetRowAsync(remote_file_path, property_set).ConfigureAwait(false);

                        if( !result.Success ) {
                            result.ErrorMessage = "Add property set failed. Error = " + result.ErrorMessage;
                            return result;
                        }
                    }
                }

                if( props.DocumentTypeID != null ) {
                    var result = await UpdateDocumentTypeAsync(remote_file_path, props.DocumentTypeID.Value).ConfigureAwait(false);

                    if( !result.Success ) {
                        result.ErrorMessage = "Update document type failed. Error = " + result.ErrorMessage;
                        return result;
                    }
                }

                {
                    // Always sent, even when the descriptive fields are null, because
                    // UpdateDocumentPropertiesAsync turns nulls into empty strings.
                    var result = await UpdateDocumentPropertiesAsync(remote_file_path, props.DocumentName, props.Description, props.UpdateInstructions, props.Source, props.Language, props.Author).ConfigureAwait(false);

                    if( !result.Success ) {
                        result.ErrorMessage = "Update document properties failed. Error = " + result.ErrorMessage;
                        return result;
                    }
                }

                {
                    // Importance is always sent, with no check on its value.
                    var result = await SetDocumentImportanceAsync(remote_file_path, props.Importance).ConfigureAwait(false);

                    if( !result.Success ) {
                        result.ErrorMessage = "Set document importance failed. Error = " + result.ErrorMessage;
                        return result;
                    }
                }

                // Completion status is only sent when the percentage is positive and a date is
                // given.
                if( props.PercentComplete > 0 && props.CompletionDate != null ) {
                    var result = await SetDocumentCompletionStatusAsync(remote_file_path, props.PercentComplete, props.CompletionDate.Value).ConfigureAwait(false);

                    if( !result.Success ) {
                        result.ErrorMessage = "Set document completion status failed. Error = " + result.ErrorMessage;
                        return result;
                    }
                }

                // Retention is only set for status 1 or 2 together with a date; any other status
                // skips it.
                if( (props.RetentionStatus == 1 || props.RetentionStatus == 2) && props.RetentionDate != null ) {
                    var result = await SetDocumentRetentionAsync(remote_file_path, (short)props.RetentionStatus, props.RetentionDate.Value).ConfigureAwait(false);

                    if( !result.Success ) {
                        result.ErrorMessage = "Set document retention failed. Error = " + result.ErrorMessage;
                        return result;
                    }
                }

                // Owner, keywords and comments are each skipped when null or empty, so an empty
                // string never reaches the server for them.
                if( !string.IsNullOrEmpty(props.Owner) ) {
                    var result = await SetOwnerAsync(remote_file_path, props.Owner, false).ConfigureAwait(false);

                    if( !result.Success ) {
                        result.ErrorMessage = "Set owner failed. Error = " + result.ErrorMessage;
                        return result;
                    }
                }

                if( !string.IsNullOrEmpty(props.Keywords) ) {
                    var result = await UpdateDocumentKeywordsAsync(remote_file_path, props.Keywords).ConfigureAwait(false);

                    if( !result.Success ) {
                        result.ErrorMessage = "Update document keywords failed. Error = " + result.ErrorMessage;
                        return result;
                    }
                }

                if( !string.IsNullOrEmpty(props.Comments) ) {
                    var result = await AddDocumentCommentAsync(remote_file_path, props.Comments).ConfigureAwait(false);

                    if( !result.Success ) {
                        result.ErrorMessage = "Add document comment failed. Error = " + result.ErrorMessage;
                        return result;
                    }
                }

                // The workflow is submitted only when StartWorkflow is given, and it is started
                // before the publishing step below.
                if( props.StartWorkflow != null ) {
                    var result = await SubmitDocumentToFlowAsync(remote_file_path, props.StartWorkflow).ConfigureAwait(false);

                    if( !result.Success ) {
                        result.ErrorMessage = "Submit document to flow failed. Error = " + result.ErrorMessage;
                        return result;
                    }
                }

                // Publish and NoCycle share the value of Published, and DoNotPublish and NoPublish
                // share the value of Unpublished, so every spelling reaches one of these two
                // cases. Default, or any other value, changes nothing.
                switch( props.Publish ) {
                    case PublishingMode.Published: {
                            // Version number 0 is passed to the publish call.
                            var result = await PublishDocumentAsync(remote_file_path, 0).ConfigureAwait(false);
                            if( !result.Success ) {
                                result.ErrorMessage = "Publish document failed. Error = " + result.ErrorMessage;
                                return result;
                            }
                        }
                        break;
                    case PublishingMode.Unpublished: {
                            var result = await UnPublishDocumentAsync(remote_file_path).ConfigureAwait(false);
                            if( !result.Success ) {
                                result.ErrorMessage = "Unpublish document failed. Error = " + result.ErrorMessage;
                                return result;
                            }
                        }
                        break;
                    default:
                        break;
                }

                // Ok means that every step requested through props succeeded.
                return ClientResult.Ok();
            } catch( Exception ex ) {
                Logger.LogWarning(ex, ex.ToString());
                return ClientResult.Error("Upload document failed. Error = " + ex.Message);
            }
        }

        /// <summary>
        /// version_number is passed as given; UploadDocumentAsync passes 0.
        /// </summary>
        public Task<ClientResult> PublishDocumentAsync(string document_path, int version_number) {
            return MakeRequest((client) => client.PublishDocumentAsync(new WebServicesApi.PublishDocumentRequest {
                AuthenticationTicket = Session.AuthenticationTicket,
                DocumentPath = document_path,
                VersionNumber = version_number
            })).GetResponseData((response) => response.PublishDocumentResult)
                .RunAsync();
        }

        public Task<ClientResult> UnPublishDocumentAsync(string document_path) {
            return MakeRequest((client) => client.UnpublishDocumentAsync(new WebServicesApi.UnpublishDocumentRequest {
                AuthenticationTicket = Session.AuthenticationTicket,
                DocumentPath = document_path
            })).GetResponseData((response) => response.UnpublishDocumentResult)
                .RunAsync();
        }

        /// <summary>
        /// Descendants finds PublishingRequirement elements at any depth, and the text of each,
        /// such as "Doctype", becomes a rule. A response with none gives an empty list.
        /// </summary>
        public Task<ClientResult<List<PublishingRequirement>>> GetPublishingRequirementsAsync(string domain_name) {
            return MakeRequest((client) => client.GetPublishingRequirementsAsync(new WebServicesApi.GetPublishingRequirementsRequest {
                AuthenticationTicket = Session.AuthenticationTicket,
                domainname = domain_name
            })).GetResponseData((response) => response.GetPublishingRequirementsResult)
            .ProcessResult((response) => response.Descendants("PublishingRequirement").Select((element) => new PublishingRequirement(element.Value)).ToList())
            .RunAsync();
        }

        /// <summary>
        /// The finally invalidates the session on every path: after a logout, after a failed
        /// logout, when no one is authenticated, and when the logout throws. In the last case the
        /// exception still propagates, because nothing here catches it.
        /// </summary>
        public async Task<ClientResult> DisconnectAsync() {
            try {
                if( Session.IsAuthenticated ) {
                    // Logout is sent only while the session holds a ticket, and its result becomes
                    // the result of this method.
                    return await MakeRequest((client) => client.LogOutAsync(new WebServicesApi.LogOutRequest() {
                        AuthenticationTicket = Session.AuthenticationTicket
                    })).GetResponseData((client) => client.LogOutResult).RunAsync().ConfigureAwait(false);
                }

                return ClientResult.Ok();
            } finally {
                Session.Invalidate(CredentialsProvider);
            }
        }

        /// <summary>
        /// Has no ProcessResult step, so only success or failure is returned.
        /// </summary>
        public Task<ClientResult> DeleteDocumentAsync(string document_path) {
            return MakeRequest((client) => client.DeleteDocumentAsync(new WebServicesApi.DeleteDocumentRequest {
                AuthenticationTicket = Session.AuthenticationTicket,
                Path = document_path
            })).GetResponseData((response) => response.DeleteDocumentResult)
            .RunAsync();
        }

        /// <summary>
        /// Users are read from a users child element of the response, and each of its children
        /// becomes a CoWorker.
        /// </summary>
        public Task<ClientResult<List<CoWorker>>> GetCoWorkersAsync() {

            return MakeRequest((client) => client.GetCoWorkersAsync(new WebServicesApi.GetCoWorkersRequest {
                AuthenticationTicket = Session.AuthenticationTicket
            }))
            .GetResponseData((response) => response.GetCoWorkersResult)
            .ProcessResult((response) => response.Element("users").Elements().Select((element) => new CoWorker(element)).ToList())
            .RunAsync();
        }

        /// <summary>
        /// Groups come from a usergroups child element. Each child is parsed by Group from its
        /// GroupID and GroupName attributes, and a missing GroupID makes the int conversion throw.
        /// </summary>
        public Task<ClientResult<List<Group>>> GetDomainGroupsAsync(string domain_name) {
            return MakeRequest((client) => client.GetDomainGroupsAsync(new WebServicesApi.GetDomainGroupsRequest {
                AuthenticationTicket = Session.AuthenticationTicket,
                DomainName = domain_name
            }))
            .GetResponseData((response) => response.GetDomainGroupsResult)
            .ProcessResult((response) => response.Element("usergroups").Elements().Select((element) => new Group(element)).ToList())
            .RunAsync();
        }

        /// <summary>
        /// Not async, because the XML is built synchronously. Errors such as an invalid field name
        /// are thrown from the call itself, and UploadDocumentAsync, which calls this inside its
        /// try, turns them into an error result.
        /// </summary>
        public Task<ClientResult> AddPropertySetRowAsync(string path, UpdatePropertySet property_set_value) {
            Logger.LogDebug($"Creating XML Document");
            var xmldoc = new XmlDocument();

            Logger.LogDebug($"Creating Root Node");
            // Example: set "Contract" with fields Number=17 and Party=Acme gives a Propertysets
            // root holding propertyset Name="Contract", which holds one propertyrow with
            // attributes Number="17" and Party="Acme".
            var root = xmldoc.CreateElement("Propertysets");

            Logger.LogDebug($"Append Child");
            xmldoc.AppendChild(root);

            Logger.LogDebug($"Create parent Node");
            var propertyset = xmldoc.CreateElement("propertyset");

            Logger.LogDebug("Setting Name Attribute to {0}", property_set_value.Name);
            propertyset.SetAttribute("Name", property_set_value.Name);

            Logger.LogDebug($"Prepending Child");
            // The propertyset element is the root's only child, so prepending and appending give
            // the same result.
            xmldoc.DocumentElement.PrependChild(propertyset);

            Logger.LogDebug($"Creating 'propertyrow'' element");
            var propertyrow = xmldoc.CreateElement("propertyrow");

            // A null Fields collection throws here, and an empty one sends a row with no
            // attributes.
            foreach( var field in property_set_value.Fields ) {
                Logger.LogDebug($"Adding field: '{field.Name}' value {field.Value}");
                // Each field becomes an attribute of a single row. A repeated field name
                // overwrites the earlier value, and names that are not valid XML names throw.
                propertyrow.SetAttribute(field.Name, field.Value);
            }

            Logger.LogDebug($"Appending Child");
            propertyset.AppendChild(propertyrow);

            // The whole document becomes one string, sent as xmlpset. It carries no XML
            // declaration, because none was created.
            string xml_property_set = xmldoc.OuterXml;

            Logger.LogDebug($"Add Property set row at path: {path}");

            return MakeRequest((client) => client.AddPropertySetRowAsync(new WebServicesApi.AddPropertySetRowRequest {
                AuthenticationTicket = Session.AuthenticationTicket,
                Path = path,
                xmlpset = xml_property_set
            })).GetResponseData((response) => response.AddPropertySetRowResult)
                .RunAsync();
        }

    }
}
