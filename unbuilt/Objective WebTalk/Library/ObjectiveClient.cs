/*
 * Wraps a document server's SOAP services, building a fresh WCF client for each call from the
 * shared session's server URL, credentials and session id. Inspection sends one request and
 * returns the object with its relatives attached; the document and type lookups assemble
 * attribute, behaviour and section lists and delegate to InspectObject. Searching takes two calls:
 * a search that returns a result id and a count, then a fetch for that whole range. Downloads open
 * a stream for a labelled version and pull fixed-size chunks until the server marks the last one.
 * Metadata updates first fill in missing catalogue ids by inspecting the document, then send every
 * field in one request.
 */
using PriraTor.Connectors.ObjectiveWebTalk.Library.Converters;
using PriraTor.Connectors.ObjectiveWebTalk.Library.DataTypes;
using PriraTor.Connectors.ObjectiveWebTalk.Utils;
using PriraTor.Connectors.ObjectiveWebTalk.WebTalk.UpdateMetadata;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Service.Actions.Search;
using System;
using System.Collections.Generic;
using System.Linq;
using WebTalk = PriraTor.Connectors.ObjectiveWebTalk.WebTalk;

namespace PriraTor.Connectors.ObjectiveWebTalk.Library
{
    /// <summary>
    /// Instances hold only the session and context given at construction; each method creates its
    /// own service clients, so no channel is shared between calls.
    /// </summary>
    internal class ObjectiveClient
    {
        #region Constants

        /// <summary>
        /// Byte count requested by each readstream call in both download loops; a smaller value
        /// means more round trips for the same file.
        /// </summary>
        const int NETWORK_BUFFER_SIZE = 40960;
        /// <summary>
        /// Comma-separated list sent when the caller passes no attributes or no child attributes.
        /// </summary>
        const string DEFAULT_ATTRIBUTES = "name,idObject";

        #endregion Constants

        #region Fields

        /// <summary>
        /// Supplies the server URL, credentials, credential type and session id used by every
        /// request.
        /// </summary>
        readonly ObjectiveSession _session;
        /// <summary>
        /// Receives all debug and exception logging, except in UpdateMetadata, which also logs
        /// through its own context argument.
        /// </summary>
        readonly IContextBase _context;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Both arguments are required; a null throws ArgumentNullException before either field is
        /// assigned.
        /// </summary>
        public ObjectiveClient(ObjectiveSession session, IContextBase context)
        {
            if (session == null)
                throw new ArgumentNullException("session");
            if (context == null)
                throw new ArgumentNullException("context");
            _session = session;
            _context = context;
        }

        #endregion Constructors

        #region Web Service Methods

        /// <summary>
        /// Sends one inspect request and returns the first object in the response, with every
        /// relative converted and attached as Children. Empty or null attribute lists fall back to
        /// DEFAULT_ATTRIBUTES, and empty or null behaviours and sections fall back to the None
        /// values. For example, attributes {"name","idObject","numBytesFile"} are sent as
        /// "name,idObject,numBytesFile". Throws when the response holds no object, rather than
        /// returning null.
        /// </summary>
        public ObjectInfo InspectObject(string object_id, IEnumerable<string> attributes, IEnumerable<string> child_attributes, IEnumerable<ObjectBehaviour> behaviours, IEnumerable<ObjectSection> sections, int depth, bool resolve_aliases = true)
        {
            var _client = HttpUtil.CreateBasicHttpClient<WebTalk.Inspect.inspectPortTypeClient, WebTalk.Inspect.inspectPortType>(_session.ServerUrl, "services/inspect", _session.Credentials, _session.CredentialType);
            var request_context = new WebTalk.Inspect.CoordinationContext();
            // The *Specified flags tell the XML serializer to emit the optional values beside
            // them; without them resolveAliases, depth and parents would be left out of the
            // request.
            var request = new WebTalk.Inspect.inspectRequest
            {
                idObject = object_id,
                attributes = attributes.NonNull().Any() ? string.Join(",", attributes) : DEFAULT_ATTRIBUTES,
                childAttributes = child_attributes.NonNull().Any() ? string.Join(",", child_attributes) : DEFAULT_ATTRIBUTES,
                behaviours = behaviours.NonNull().Any() ? string.Join(",", behaviours.Select(i => i.Value)) : ObjectBehaviours.None.Value,
                sections = sections.NonNull().Any() ? string.Join(",", sections.Select(i => i.Value)) : ObjectSections.None.Value,
                resolveAliasesSpecified = true,
                resolveAliases = resolve_aliases,
                depthSpecified = true,
                depth = depth,
                parentsSpecified = true,
                parents = false
            };

            _context.LogDebugMessage(LogLevel.Debug, string.Format("Inspecting object: Id='{0}', Attributes='{1}', ChildAttributes='{2}', Behaviours='{3}', Sections='{4}', Depth='{5}'", object_id, request.attributes, request.childAttributes, request.behaviours, request.sections, request.depth));
            // The scope makes this client's channel the current operation context, so the header
            // added inside it travels with the send call. The header carries the session id and
            // must be added before send.
            using (new System.ServiceModel.OperationContextScope(_client.InnerChannel))
            {
                var header = System.ServiceModel.Channels.MessageHeader.CreateHeader("WebTalk-Session-Id", "", _session.SessionId);
                System.ServiceModel.OperationContext.Current.OutgoingMessageHeaders.Add(header);
                var result = _client.send(request_context, request);
                if (!result.@object.NonNull().Any())
                    throw new Exception($"Object '{object_id}' not found");
                var object_result = result.@object.First().ConvertToObjectInfo();
                var relative_infos = new List<ObjectInfo>();
                // Relatives keep the order of the response when they are attached as children.
                foreach (var relative in result.relatives.NonNull())
                {
                    var relative_info = relative.ConvertToObjectInfo();
                    relative_infos.Add(relative_info);
                }
                object_result.Children = relative_infos;
                return object_result;
            }
        }

        /// <summary>
        /// Builds a search scoped to parent_id from a SearchQuery, limited to the query's single
        /// type id and max_results, excluding deleted items, then runs it through the overload
        /// below.
        /// </summary>
        public IEnumerable<ObjectInfo> SearchObjects(string parent_id, SearchQuery query, int max_results)
        {
            _context.LogDebugMessage(LogLevel.Debug, string.Format("Search objects {0}: MaxResults={1}, ObjectTypes={2}", parent_id, max_results, query.TypeId));

            var behaviours = new List<ObjectBehaviour>();
            behaviours.Add(ObjectBehaviours.ClassName);
            behaviours.Add(ObjectBehaviours.IdObject);
            behaviours.Add(ObjectBehaviours.Container);
            behaviours.Add(ObjectBehaviours.ReferencesByFolders);

            var search_info = new WebTalk.Search.searchRequestSearchInputSearchInfo();
            search_info.graphQuery = new WebTalk.Search.searchRequestSearchInputSearchInfoGraphQuery();
            search_info.graphQuery.depth = "all";
            // ItemsElementName and Items are parallel arrays: entry i of one names entry i of the
            // other, so "folders" is sent as the graph and parent_id as the idObject. Their order
            // has to stay matched.
            search_info.graphQuery.ItemsElementName = new[] { WebTalk.Search.ItemsChoiceType.graph, WebTalk.Search.ItemsChoiceType.idObject };
            search_info.graphQuery.Items = new[] { "folders", parent_id }; //Adds support for search within record folders
            search_info.numResults = max_results;
            search_info.numResultsSpecified = true; 
            search_info.objectTypes = new[] { query.TypeId };
            search_info.showDeleted = false;
            search_info.showDeletedSpecified = true;
            search_info.behaviours = string.Join(",", behaviours.Select(i => i.Value));
            search_info.attributes = null;

            var metadata_conditions = new List<WebTalk.Search.metadataCondition>();
            foreach (var filter in query.Filters)
            {
                _context.LogDebugMessage(LogLevel.Debug, string.Format("Search filter: Field={0}, Operator={1}, Value={2}", filter.FieldId, filter.Operator, filter.Value));
                var metadata_condition = new WebTalk.Search.metadataCondition();
                // Every condition gets the same operator from the query: And maps to AND, and any
                // other value maps to OR.
                metadata_condition.logicalOperator = (WebTalk.Search.logicalOperatorType)(query.Operator == LogicalOperators.And ? WebTalk.Search.logicalOperatorType.AND : WebTalk.Search.logicalOperatorType.OR);
                metadata_condition.field = filter.FieldId;
                metadata_condition.value = filter.Value;
                // Operators other than these four leave @operator unset, and the condition is
                // still added to the query.
                switch (filter.Operator)
                {
                    case FilterOperators.Contains: metadata_condition.@operator = "contains"; break;
                    case FilterOperators.EndsWith: metadata_condition.@operator = "ends"; break;
                    case FilterOperators.Exact: metadata_condition.@operator = "is exactly"; break;
                    case FilterOperators.StartsWith: metadata_condition.@operator = "begins"; break;
                }
                metadata_conditions.Add(metadata_condition);
            }

            // With no filters, the metadata query is sent with an empty conditions array.
            search_info.metadataQuery = new WebTalk.Search.expressionType();
            search_info.metadataQuery.Items = metadata_conditions.ToArray();

            var search_request = new WebTalk.Search.searchRequest
            {
                searchInput = new WebTalk.Search.searchRequestSearchInput
                {
                    searchInfo = search_info
                }
            };
            return SearchObjects(search_request);
        }

        /// <summary>
        /// Runs a prepared search, then, if it reported results, fetches them all in one call and
        /// converts each returned object. A count of zero skips the fetch and yields an empty
        /// sequence. The conversion is lazy LINQ, so ConvertToObjectInfo runs only as the caller
        /// enumerates.
        /// </summary>
        public IEnumerable<ObjectInfo> SearchObjects(WebTalk.Search.searchRequest search_request)
        {
            _context.LogDebugMessage(LogLevel.Debug, string.Format("Performing search"));

            WebTalk.Search.searchResult search_result;

            // The client is disposed when the call ends; the session header must be added inside
            // the scope and before send.
            using (var _searchClient = HttpUtil.CreateBasicHttpClient<WebTalk.Search.searchPortTypeClient, WebTalk.Search.searchPortType>(_session.ServerUrl, "services/search", _session.Credentials, _session.CredentialType))
            {
                using (new System.ServiceModel.OperationContextScope(_searchClient.InnerChannel))
                {
                    var header = System.ServiceModel.Channels.MessageHeader.CreateHeader("WebTalk-Session-Id", "", _session.SessionId);
                    System.ServiceModel.OperationContext.Current.OutgoingMessageHeaders.Add(header);
                    search_result = _searchClient.send(search_request);
                }
            }

            _context.LogDebugMessage(LogLevel.Debug, string.Format("Number of results {0}", search_result.numberOfResults));

            WebTalk.FetchService.fetchsearchResult fetch_search_result = null;
            if (search_result.numberOfResults > 0) 
            {
                // Perform search service fetch
                var fetch_search_info = new WebTalk.FetchService.fetchsearchRequestFetchSearchInputFetchSearchInfo();                
                fetch_search_info.closeResultSet = true;
                fetch_search_info.closeResultSetSpecified = true;
                fetch_search_info.rangeStart = 0;
                // The range is zero-based and ends at count minus one, so a count of 25 requests
                // items 0 through 24. That takes the whole set in one fetch, which is why closing
                // the result set is requested together with it.
                fetch_search_info.rangeEnd = search_result.numberOfResults - 1;
                fetch_search_info.searchResultId = search_result.resultId;
                var request_type = new WebTalk.FetchService.fetchsearchRequest();
                request_type.fetchSearchInput = new WebTalk.FetchService.fetchsearchRequestFetchSearchInput();
                request_type.fetchSearchInput.fetchSearchInfo = fetch_search_info;
                using (var _fetchSearchClient = HttpUtil.CreateBasicHttpClient<WebTalk.FetchService.fetchsearchPortTypeClient, WebTalk.FetchService.fetchsearchPortType>(_session.ServerUrl, "services/fetchsearch", _session.Credentials, _session.CredentialType))
                {
                    using (new System.ServiceModel.OperationContextScope(_fetchSearchClient.InnerChannel))
                    {
                        var header = System.ServiceModel.Channels.MessageHeader.CreateHeader("WebTalk-Session-Id", "", _session.SessionId);
                        System.ServiceModel.OperationContext.Current.OutgoingMessageHeaders.Add(header);
                        fetch_search_result = _fetchSearchClient.send(request_type);
                    }
                }
            }

            // A skipped fetch leaves fetch_search_result null, and the null-conditional chain
            // carries that null into the outer NonNull instead of throwing.
            return (fetch_search_result?.fetchSearchItems?.searchResult.NonNull().Select(result => result.@object)).NonNull().Select(result => result.ConvertToObjectInfo());
        }

        /// <summary>
        /// Always requests name and idObject with the class name and id behaviours, at depth 0 with
        /// default child attributes. Asking for version info adds four version attributes and the
        /// Versions behaviour; asking for metadata adds the catalogue, keyword and link sections.
        /// For example, (true, false) sends
        /// "name,idObject,idVersionCurrent,textVersionLabel,typeFileVersCurr,numBytesFile" with no
        /// sections, which InspectObject turns into the None section value.
        /// </summary>
        public ObjectInfo InspectDocument(string document_id, bool get_version_info, bool get_metadata)
        {
            var attributes = new List<string>();
            attributes.Add("name");
            attributes.Add("idObject");

            var behaviours = new List<ObjectBehaviour>();            
            behaviours.Add(ObjectBehaviours.ClassName);
            behaviours.Add(ObjectBehaviours.IdObject);

            var sections = new List<ObjectSection>();

            if (get_version_info)
            {
                attributes.Add("idVersionCurrent");
                attributes.Add("textVersionLabel");
                attributes.Add("typeFileVersCurr");
                attributes.Add("numBytesFile");
                behaviours.Add(ObjectBehaviours.Versions);
            }

            if (get_metadata)
            {
                sections.Add(ObjectSections.Catalogues);
                sections.Add(ObjectSections.Keywords);
                sections.Add(ObjectSections.Links);
            }

            _context.LogDebugMessage(LogLevel.Debug, "Inspecting document object " + document_id);
            return InspectObject(document_id, attributes, null, behaviours, sections, 0);
        }

        /// <summary>
        /// Opens a server stream for the labelled version, creates a new local file named from
        /// base_filename and the server's extension, and copies chunks into it while updating a
        /// progress item. Returns true once the last chunk is written, with file_stream left open
        /// for the caller. Returns false on cancellation (file emptied, stream still open) or on
        /// failure. If a failure comes before the file is created, file_stream stays null.
        /// </summary>
        public bool DownloadDocument(IProgressItems progress_items, System.Windows.Forms.IWin32Window owner, string document_id, string version_label, int size_in_bytes, string folder_path, string base_filename, out System.IO.FileStream file_stream)
        {
            file_stream = null;
            try
            {
                using (var progress_item = progress_items.CreateItem("Downloading document " + document_id, "Opening stream", 100, 0, owner))
                {
                    // Open stream
                    var _readClient = HttpUtil.CreateBasicHttpClient<WebTalk.OpenStream.openstreamPortTypeClient, WebTalk.OpenStream.openstreamPortType>(_session.ServerUrl, "services/openstream", _session.Credentials, _session.CredentialType);
                    var open_stream_request = new WebTalk.OpenStream.openstreamRequest();
                    open_stream_request.idObject = document_id;
                    open_stream_request.rendition = "";
                    open_stream_request.version = new WebTalk.OpenStream.openstreamRequestVersion();
                    open_stream_request.version.ItemElementName = WebTalk.OpenStream.ItemChoiceType.textVersionLabel;
                    open_stream_request.version.Item = version_label;
                    WebTalk.OpenStream.openstreamResult open_stream_result;
                    using (new System.ServiceModel.OperationContextScope(_readClient.InnerChannel))
                    {
                        open_stream_result = _readClient.send(open_stream_request);
                    }

                    // Create file to download to
                    string filename = base_filename + "." + open_stream_result.fileExtension.TrimStart('.');
                    var filepath = PriraTor.Connectors.Sdk.Common.FileSystemUtil.GenerateVersionedFilePath(System.IO.Path.Combine(folder_path, filename), 0);

                    _context.LogDebugMessage(LogLevel.Debug, "Opening file stream '" + filepath + "'");
                    // CreateNew throws if the path already exists, and FileShare.None keeps other
                    // handles off the file while it is being written.
                    file_stream = new System.IO.FileStream(filepath, System.IO.FileMode.CreateNew,
                                                                     System.Security.AccessControl.FileSystemRights.ReadData |
                                                                     System.Security.AccessControl.FileSystemRights.WriteData |
                                                                     System.Security.AccessControl.FileSystemRights.AppendData |
                                                                     System.Security.AccessControl.FileSystemRights.ReadExtendedAttributes |
                                                                     System.Security.AccessControl.FileSystemRights.WriteExtendedAttributes |
                                                                     System.Security.AccessControl.FileSystemRights.ReadAttributes |
                                                                     System.Security.AccessControl.FileSystemRights.WriteAttributes |
                                                                     System.Security.AccessControl.FileSystemRights.Delete |
                                                                     System.Security.AccessControl.FileSystemRights.ReadPermissions, System.IO.FileShare.None, 4096, System.IO.FileOptions.None);

                    // Failures from here on happen after the file exists, so the inner catch takes
                    // care of removing it.
                    try
                    {
                        // Perform read service
                        var _readstream = HttpUtil.CreateBasicHttpClient<WebTalk.ReadStream.readstreamPortTypeClient, WebTalk.ReadStream.readstreamPortType>(_session.ServerUrl, "services/readstream", _session.Credentials, _session.CredentialType);
                        var read_request = new WebTalk.ReadStream.readstreamRequest();
                        read_request.idStream = open_stream_result.idStream;
                        read_request.numBytes = NETWORK_BUFFER_SIZE;

                        using (new System.ServiceModel.OperationContextScope(_readClient.InnerChannel))
                        {
                            WebTalk.ReadStream.readstreamResult read_stream_result;
                            var percent_read = 0;
                            var read_amount = 0;
                            do
                            {
                                // Progress is computed before each read from the bytes already
                                // written, so the first pass reports 0. For example, 81920 of
                                // 409600 bytes gives 20. A size_in_bytes of 0 or less keeps the
                                // percentage at 0 throughout.
                                if (read_amount > 0 && size_in_bytes > 0)
                                    percent_read = (int)((read_amount / (double)size_in_bytes) * 100.0);
                                progress_item.Update("Downloading document " + document_id, percent_read);

                                read_stream_result = _readstream.send(read_request);

                                file_stream.Write(read_stream_result.dataChunk, 0, read_stream_result.dataChunk.Length);
                                // The file was created empty, so its length is the running total
                                // of bytes received.
                                read_amount = (int)file_stream.Length;
                            }
                            while (!read_stream_result.lastChunk && !progress_item.UserCancelled);

                            if (progress_item.UserCancelled)
                            {
                                _context.LogDebugMessage(LogLevel.Debug, "User cancelled");
                                // The file is truncated rather than deleted, and the open stream
                                // still reaches the caller through the out parameter.
                                file_stream.SetLength(0);
                                return false;
                            }
                        }

                        return true;
                    }
                    catch (Exception ex)
                    {
                        _context.LogException(LogLevel.Exception, ex);
                        // The stream is marked for deletion on close before it is disposed, so the
                        // partial file does not stay behind; file_stream still refers to the
                        // disposed stream.
                        PriraTor.Connectors.Sdk.Common.FileSystemUtil.SetStreamToBeDeletedOnClose(_context, file_stream);
                        file_stream.Dispose();
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached for failures before the file is created, such as the openstream call or
                // the FileStream constructor, in which case file_stream is still null.
                _context.LogException(LogLevel.Exception, ex);
                return false;
            }
        }

        /// <summary>
        /// Writes the chosen version into a caller-owned stream from its current position, with no
        /// progress reporting or cancellation; size_in_bytes is not read. The stream is neither
        /// closed nor truncated here, so on failure the bytes already written stay in it.
        /// </summary>
        public bool DownloadDocument(string document_id, string version_label, int size_in_bytes, System.IO.FileStream file_stream)
        {
            try
            {
                // Open stream
                var _readClient = HttpUtil.CreateBasicHttpClient<WebTalk.OpenStream.openstreamPortTypeClient, WebTalk.OpenStream.openstreamPortType>(_session.ServerUrl, "services/openstream", _session.Credentials, _session.CredentialType);
                var open_stream_request = new WebTalk.OpenStream.openstreamRequest();
                open_stream_request.idObject = document_id;
                open_stream_request.rendition = "";
                open_stream_request.version = new WebTalk.OpenStream.openstreamRequestVersion();
                open_stream_request.version.ItemElementName = WebTalk.OpenStream.ItemChoiceType.textVersionLabel;
                open_stream_request.version.Item = version_label;
                WebTalk.OpenStream.openstreamResult open_stream_result;
                using (new System.ServiceModel.OperationContextScope(_readClient.InnerChannel))
                {
                    open_stream_result = _readClient.send(open_stream_request);
                }

                // Perform read service
                var _readstream = HttpUtil.CreateBasicHttpClient<WebTalk.ReadStream.readstreamPortTypeClient, WebTalk.ReadStream.readstreamPortType>(_session.ServerUrl, "services/readstream", _session.Credentials, _session.CredentialType);
                var read_request = new WebTalk.ReadStream.readstreamRequest();
                read_request.idStream = open_stream_result.idStream;
                read_request.numBytes = NETWORK_BUFFER_SIZE;

                using (new System.ServiceModel.OperationContextScope(_readClient.InnerChannel))
                {
                    WebTalk.ReadStream.readstreamResult read_stream_result;
                    do
                    {
                        read_stream_result = _readstream.send(read_request);

                        file_stream.Write(read_stream_result.dataChunk, 0, read_stream_result.dataChunk.Length);
                    }
                    while (!read_stream_result.lastChunk);
                }

                return true;
            }
            catch (Exception ex)
            {
                _context.LogException(LogLevel.Exception, ex);
                return false;
            }
        }

        /// <summary>
        /// Fills in missing catalogue ids, then sends every field in one updatemetadata request for
        /// object_id. Each field without a catalogue is matched against the document's catalogues
        /// by field id, ignoring case under the current culture, and the caller's field objects are
        /// changed in place. If any field cannot be matched, it returns false before anything is
        /// sent, and fields resolved earlier keep their new ids. Exceptions are logged through the
        /// context argument and give false.
        /// </summary>
        public bool UpdateMetadata(IContextBase context, string object_id, IEnumerable<CatalogueField> catalogue_fields)
        {
            try
            {
                if (catalogue_fields.Any(i => string.IsNullOrEmpty(i.Catalogue)))
                {
                    _context.LogDebugMessage(LogLevel.Debug, "Resolving missing catalogue ids for update fields");
                    var object_info = this.InspectDocument(object_id, false, true);
                    // The first catalogue that lists the field wins: if catalogues A and B both
                    // contain "Status" and A comes first, A's id is used.
                    foreach (var field in catalogue_fields.Where(i => string.IsNullOrEmpty(i.Catalogue)))
                    {
                        foreach (var catalogue in object_info.Catalogues.NonNull())
                        {
                            if (catalogue.Fields.Any(f => string.Equals(f.Id, field.Field, StringComparison.CurrentCultureIgnoreCase)))
                            {
                                context.LogDebugMessage(LogLevel.Debug, "Matched field to catalogue id " + catalogue.Id);
                                field.Catalogue = catalogue.Id;
                                break;
                            }
                        }

                        if (string.IsNullOrEmpty(field.Catalogue))
                        {
                            context.LogDebugMessage(LogLevel.Warning, "Unable to resolve catalogue id for update of field " + field.Field);
                            return false;
                        }
                    }
                }

                using (var client = HttpUtil.CreateBasicHttpClient<WebTalk.UpdateMetadata.updatemetadataPortTypeClient, WebTalk.UpdateMetadata.updatemetadataPortType>(_session.ServerUrl, "services/updatemetadata", _session.Credentials, _session.CredentialType))
                {
                    using (new System.ServiceModel.OperationContextScope(client.InnerChannel))
                    {
                        var header = System.ServiceModel.Channels.MessageHeader.CreateHeader("WebTalk-Session-Id", "", _session.SessionId);
                        System.ServiceModel.OperationContext.Current.OutgoingMessageHeaders.Add(header);

                        var request = new updateMetadataInfoType();

                        // Set the object id
                        request.idObject = object_id;

                        // Fields are copied in enumeration order into an array of the same length,
                        // all inside the single info entry for this object.
                        request.catalogueFields = new catalogueFieldsTypeCatalogueField[catalogue_fields.Count()];
                        for (var i = 0; i < catalogue_fields.Count(); i++)
                        {
                            var field = catalogue_fields.ElementAt(i);
                            context.LogDebugMessage(LogLevel.Debug, "Updating document field: Catalogue='" + field.Catalogue + "' Field='" + field.Field + "' Value='" + field.Value + "'");
                            request.catalogueFields[i] = field.ConvertToMetadataCatalogueField();
                        }

                        var update_request = new WebTalk.UpdateMetadata.updatemetadataRequest
                        {
                            updatemetadataInput = new[] { request }
                        };

                        var update_context = new WebTalk.UpdateMetadata.CoordinationContext();

                        // The response is ignored; true means only that the call returned without
                        // throwing.
                        client.send(update_context, update_request);
                        return true;
                    }
                }
            } 
            catch (Exception ex)
            {
                context.LogException(LogLevel.Exception, ex);
                return false;
            }
        }

        /// <summary>
        /// Inspects the given base type, or with an empty id these four fixed type ids, each at
        /// depth 1 with name and idObject for the type and its children. Each inspected type adds
        /// one entry without a SuperTypeId, and each child adds an entry whose SuperTypeId is the
        /// inspected id; a base type with two children gives three entries. An id that fails is
        /// logged and skipped, so the other ids still contribute.
        /// </summary>
        public IEnumerable<ObjectTypeInfo> GetObjectTypes(string base_type_id = "")
        {
            var object_types = new List<string>();

            if (!string.IsNullOrEmpty(base_type_id))
            {
                object_types.Add(base_type_id);
            }

            else
            {
                //Use these object type ids to search for all the base/primary type and then each of the sub types
                object_types.Add("dotdA9");
                object_types.Add("dotdA81");
                object_types.Add("dotdA11");
                object_types.Add("dotdA12");
            }

            var types = new List<ObjectTypeInfo>();
            foreach (var object_type in object_types)
            {
                try
                {
                    var attributes = new List<string>();
                    attributes.Add("name");
                    attributes.Add("idObject");

                    var behaviours = new List<ObjectBehaviour>();
                    behaviours.Add(ObjectBehaviours.ClassName);
                    behaviours.Add(ObjectBehaviours.IdObject);

                    _context.LogDebugMessage(LogLevel.Debug, "Getting object type id '" + object_type + "' and children");
                    // Passing the same list as both attributes and child attributes gives parent
                    // and children the same fields; null sections become the None value.
                    var object_info = this.InspectObject(object_type, attributes, attributes, behaviours, null, 1);
                    types.Add(new ObjectTypeInfo
                    {
                        ObjectId = object_info.Id,
                        DisplayName = object_info.Name,
                        InternalName = object_info.Name
                    });

                    foreach (var type_info in object_info.Children.NonNull())
                    {
                        types.Add(new ObjectTypeInfo
                        {
                            ObjectId = type_info.Id,
                            DisplayName = type_info.Name,
                            InternalName = type_info.Name,
                            SuperTypeId = object_type
                        });
                    }
                }
                catch (Exception ex)
                {
                    _context.LogException(LogLevel.Exception, ex);
                }
            }

            return types;
        }

        #endregion Web Service Methods
    }
}
