/*
 * Wraps the SOAP operations of a WebTalk server (inspect, search, fetch search results, open and
 * read streams, update metadata) behind one session object. Every request carries the session's
 * server address, credentials or session id. Inspection is the base that the document, object-type
 * and metadata-update paths reuse. A search is sent first and its whole result range is then
 * fetched through SearchResultFetcher, which receives this client. Downloads open a stream for one
 * version label and then pull fixed-size chunks until the server flags the last one, writing them
 * either to a newly created file or to a stream the caller supplies.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.ObjectiveWebTalk.Library.DataTypes;
using PriraTor.Connectors.ObjectiveWebTalk.Library.Converters;
using PriraTor.Connectors.ObjectiveWebTalk.Library.Wcf;
using Inspect = PriraTor.Connectors.ObjectiveWebTalk.WebTalk.Inspect;
using ReadStream = PriraTor.Connectors.ObjectiveWebTalk.WebTalk.ReadStream;
using OpenStream = PriraTor.Connectors.ObjectiveWebTalk.WebTalk.OpenStream;
using UpdateMetadata = PriraTor.Connectors.ObjectiveWebTalk.WebTalk.UpdateMetadata;
using Search = PriraTor.Connectors.ObjectiveWebTalk.WebTalk.Search;
using FetchService = PriraTor.Connectors.ObjectiveWebTalk.WebTalk.FetchService;
using PriraTor.Connectors.ObjectiveWebTalk.Utils;
using PriraTor.Connectors.Sdk.Service.Actions.Search;
using Microsoft.Extensions.Logging;
using System.Security.AccessControl;
using PriraTor.Connectors.Shared.Core.IO;
using PriraTor.Connectors.Shared.Core.IO.Windows;

namespace PriraTor.Connectors.ObjectiveWebTalk.Library
{
    /// <summary>
    /// Holds no mutable state of its own, so every call builds its own service client from the
    /// shared session and disposes the WCF wrappers it opens with using blocks.
    /// </summary>
    class ObjectiveClient
    {
        /// <summary>
        /// Number of bytes asked for in each readstream request; the server may return fewer, and
        /// the chunk's own length is what gets written.
        /// </summary>
        private const int NETWORK_BUFFER_SIZE = 40960;
        /// <summary>
        /// Attribute list sent for the object and its children when the caller passes null or an
        /// empty sequence.
        /// </summary>
        private const string DEFAULT_ATTRIBUTES = "name,idObject";

        /// <summary>
        /// Supplies server URL, credentials, credential type and the session id sent as a SOAP
        /// header; it is shared by every call on this instance.
        /// </summary>
        private readonly ObjectiveSession _session;
        private readonly Microsoft.Extensions.Logging.ILogger _logger;


        /// <summary>
        /// Both arguments are required, so a null session or logger fails at construction rather
        /// than on the first request.
        /// </summary>
        public ObjectiveClient(ObjectiveSession session, Microsoft.Extensions.Logging.ILogger context)
        {
            if (session == null) throw new ArgumentNullException(nameof(session));
            if (context == null) throw new ArgumentNullException(nameof(context));

            _session = session;
            _logger = context;
        }

        #region public methods

        /// <summary>
        /// Builds one inspect request, sends it with the session id header and converts the first
        /// returned object, attaching every returned relative to Children as a flat list. Null or
        /// empty attribute, behaviour and section sequences fall back to defaults, so passing null
        /// attributes sends "name,idObject". Parents are never requested. Children is always set,
        /// possibly to an empty list. Throws when the server returns no object.
        /// </summary>
        public DataTypes.ObjectInfo InspectObject(string object_id, IEnumerable<string> attributes, IEnumerable<string> child_attributes,
            IEnumerable<ObjectBehaviour> behaviours, IEnumerable<ObjectSection> sections, int depth, bool resolve_aliases = true)
        {
            // A fresh basic HTTP client for the "services/inspect" endpoint is created on every
            // call.
            var client = HttpUtil.CreateBasicHttpClient<Inspect.inspectPortTypeClient, Inspect.inspectPortType>(_session.ServerUrl, "services/inspect", _session.Credentials, _session.CredentialType);

            var soapContext = new Inspect.CoordinationContext();

            var inspectRequest = new Inspect.inspectRequest
            {
                idObject = object_id,
                attributes = (attributes != null && attributes.Any()) ? string.Join(",", attributes) : DEFAULT_ATTRIBUTES,
                childAttributes = (child_attributes != null && child_attributes.Any()) ? string.Join(",", child_attributes) : DEFAULT_ATTRIBUTES,
                behaviours = (behaviours != null && behaviours.Any()) ? string.Join(",", behaviours.Select(i => i.Value)) : ObjectBehaviours.None.Value,
                sections = (sections != null && sections.Any()) ? string.Join(",", sections.Select(i => i.Value)) : ObjectSections.None.Value,
                resolveAliasesSpecified = true,
                resolveAliases = resolve_aliases,
                depthSpecified = true,
                depth = depth,
                parentsSpecified = true,
                parents = false
            };

            _logger.LogInformation($"Inspecting object: Id='{object_id}', Attributes='{inspectRequest.attributes}', ChildAttributes='{inspectRequest.childAttributes}', Behaviours='{inspectRequest.behaviours}', Sections='{inspectRequest.sections}', Depth='{inspectRequest.depth}'");

            // OperationContext.Current only applies to the channel inside this scope, so the
            // header must be added and the send made within it.
            using (new OperationContextScope(client.InnerChannel))
            {
                // The header is named WebTalk-Session-Id with an empty namespace, and its value is
                // the current session id.
                var head = MessageHeader.CreateHeader("WebTalk-Session-Id", "", _session.SessionId);
                OperationContext.Current.OutgoingMessageHeaders.Add(head);

                var inspectResult = client.send(soapContext, inspectRequest);

                // A null or empty object array is reported as a plain Exception naming the id, not
                // as a null result.
                if (inspectResult.@object == null || inspectResult.@object.Any() == false)
                {
                    throw new Exception($"Object '{object_id}' not found");
                }

                // Only the first returned object is used as the result; any further entries in the
                // array are ignored.
                var result = ObjectTypeConverter.ConvertToObjectInfo(inspectResult.@object.First());

                var relatives = new List<DataTypes.ObjectInfo>();

                // A missing relatives array is treated as empty.
                foreach (var res in inspectResult.relatives ?? Array.Empty<Inspect.ObjectType>())
                {
                    var obj = ObjectTypeConverter.ConvertToObjectInfo(res);

                    relatives.Add(obj);
                }

                result.Children = relatives;

                return result;
            }
        }

        /// <summary>
        /// Searches every folder below parent_id for objects of query.TypeId that match the query's
        /// metadata filters, capped at max_results. Returns null, not an empty sequence, when
        /// nothing matches. Otherwise it requests results 0 to numberOfResults - 1 in one range.
        /// </summary>
        public async Task<IEnumerable<DataTypes.ObjectInfo>> SearchObjectsAsync(string parent_id, SearchQuery query, int max_results)
        {
            _logger.LogInformation($"Search objects {parent_id}: MaxResults={max_results}, ObjectTypes={query.TypeId}");

            // Fixed behaviour set for search hits, joined by their Value strings into one
            // comma-separated field.
            var behaviours = new List<ObjectBehaviour>
            {
                ObjectBehaviours.ClassName,
                ObjectBehaviours.IdObject,
                ObjectBehaviours.Container,
                ObjectBehaviours.ReferencesByFolders
            };

            // ItemsElementName and Items are parallel arrays: position 0 marks "folders" as a
            // graph, position 1 marks parent_id as an idObject, so their order must stay matched.
            var graphQuery = new Search.searchRequestSearchInputSearchInfoGraphQuery
            {
                depth = "all",
                ItemsElementName = new[]
                {
                    Search.ItemsChoiceType.graph,
					Search.ItemsChoiceType.idObject
				},
                Items = new[]
                {
                    "folders",
                    parent_id
                }
            };

            // showDeletedSpecified is set so that showDeleted=false is actually serialized;
            // attributes is sent as null.
            var searchInfo = new Search.searchRequestSearchInputSearchInfo
            {
                graphQuery = graphQuery,
                numResults = max_results,
                numResultsSpecified = true,
                objectTypes = new[] { query.TypeId },
                showDeleted = false,
                showDeletedSpecified = true,
                behaviours = string.Join(",", behaviours.Select(i => i.Value)),
                attributes = null
            };

            var metadataConditions = new List<Search.metadataCondition>();

            // Every condition repeats the query-level combinator: And maps to AND, any other value
            // maps to OR.
            foreach (var filter in query.Filters)
            {
                _logger.LogInformation($"Search filter: Field={filter.FieldId}, Operator={filter.Operator}, Value={filter.Value}");

                var entry = new Search.metadataCondition
                {
                    logicalOperator = query.Operator == LogicalOperators.And ? Search.logicalOperatorType.AND : Search.logicalOperatorType.OR,
                    field = filter.FieldId,
                    value = filter.Value
                };

                // Operators not listed here leave @operator unassigned on the condition.
                switch (filter.Operator)
                {
                    case FilterOperators.Contains:
                        entry.@operator = "contains";
                        break;
                    case FilterOperators.EndsWith:
                        entry.@operator = "ends";
                        break;
                    case FilterOperators.Exact:
                        entry.@operator = "is exactly";
                        break;
                    case FilterOperators.StartsWith:
                        entry.@operator = "begins";
                        break;
                }

                metadataConditions.Add(entry);
            }

            // Conditions are sent in filter order as the items of one expression; with no filters
            // the array is empty.
            searchInfo.metadataQuery = new Search.expressionType
            {
                Items = metadataConditions.ToArray()
            };

            var request = new Search.searchRequest
            {
                searchInput = new Search.searchRequestSearchInput
                {
                    searchInfo = searchInfo
                }
            };

            // Calls the overload below, which sends the raw request.
            var result = await this.SearchObjectsAsync(request).ConfigureAwait(continueOnCapturedContext: false);

            if (result.numberOfResults > 0)
            {
                var fetcher = new SearchResultFetcher(this, result.resultId);

                // The range end is inclusive, so 5 results give ItemRange(0, 4).
                var range = new ItemRange(0, result.numberOfResults - 1);

                // Despite its name, resultId holds the fetched page, and its Items are what gets
                // returned.
                var resultId = await fetcher.GetRangeAsync(range, true).ConfigureAwait(continueOnCapturedContext: false);

                return resultId.Items;
            }

            return null;
        }

        /// <summary>
        /// Sends an already built search request through a disposable search client and returns
        /// only the searchResult part, which holds the result count and the result id used for
        /// fetching.
        /// </summary>
        public async Task<Search.searchResult> SearchObjectsAsync(Search.searchRequest search_request)
        {
            using (var client = new SearchWcfClient(_session))
            {
                _logger.LogInformation("Performing search");

                var response = await client.SendAsync(search_request).ConfigureAwait(continueOnCapturedContext: false);

                _logger.LogInformation($"Number of results {response.searchResult.numberOfResults}");

                return response.searchResult;
            }
        }

        /// <summary>
        /// Fetches one inclusive range of a server-side search result set by its id.
        /// close_result_set is passed through with its Specified flag so that a false value is
        /// still serialized.
        /// </summary>
        public async Task<FetchService.fetchsearchResult> FetchSearchResultsAsync(string search_result_id, ItemRange item_range, bool close_result_set)
        {
            _logger.LogInformation($"Fetching search results: SearchResultId={search_result_id} ItemRange={item_range} CloseResultSet={close_result_set}");

            var fetchSearchInfo = new FetchService.fetchsearchRequestFetchSearchInputFetchSearchInfo
            {
                closeResultSet = close_result_set,
                closeResultSetSpecified = true,
                rangeStart = item_range.Start,
                rangeEnd = item_range.End,
                searchResultId = search_result_id
            };

            var request = new FetchService.fetchsearchRequest
            {
                fetchSearchInput = new FetchService.fetchsearchRequestFetchSearchInput
                {
                    fetchSearchInfo = fetchSearchInfo
                }
            };

            using (var client = new FetchSearchWcfClient(_session))
            {
                var response = await client.SendAsync(request).ConfigureAwait(continueOnCapturedContext: false);

                return response.fetchsearchResult;
            }
        }

        /// <summary>
        /// Inspects a document at depth 0 and never asks for child attributes, so children get the
        /// default attributes. For example, version info only sends
        /// "name,idObject,idVersionCurrent,textVersionLabel,typeFileVersCurr,numBytesFile", adds
        /// the Versions behaviour and no sections, which InspectObject turns into
        /// ObjectSections.None.
        /// </summary>
        public DataTypes.ObjectInfo InspectDocument(string document_id, bool get_version_info, bool get_metadata)
        {
            var attributes = new List<string>
            {
                "name",
                "idObject"
            };

            var behaviours = new List<ObjectBehaviour>
            {
                ObjectBehaviours.ClassName,
                ObjectBehaviours.IdObject
            };

            var sections = new List<ObjectSection> ();

            if (get_version_info)
            {
                attributes.Add("idVersionCurrent");
                attributes.Add("textVersionLabel");
                attributes.Add("typeFileVersCurr");
                attributes.Add("numBytesFile");

                behaviours.Add(ObjectBehaviours.Versions);
            }

            // Metadata means the catalogue, keyword and link sections; UpdateMetadataAsync relies
            // on the catalogue section to resolve catalogue ids.
            if (get_metadata)
            {
                sections.Add(ObjectSections.Catalogues);
                sections.Add(ObjectSections.Keywords);
                sections.Add(ObjectSections.Links);
            }

            _logger.LogInformation($"Inspecting document object {document_id}");

            var result = this.InspectObject(document_id, attributes, null, behaviours, sections, 0);

            return result;
        }

        /// <summary>
        /// Downloads one version into a new file in folder_path and returns the open stream,
        /// positioned after the last written byte, which the caller then owns. Returns null on
        /// cancellation or on any failure.
        /// </summary>
        public async Task<FileStream> DownloadDocumentAsync(string document_id, string version_label, long size_in_bytes, string folder_path, string base_filename, IProgress<int> progress, CancellationToken cancellation_token = default)
        {
            try
            {
                var openStreamRequest = new OpenStream.openstreamRequest
                {
                    idObject = document_id,
                    rendition = string.Empty,
                    version = new OpenStream.openstreamRequestVersion
                    {
                        ItemElementName = OpenStream.ItemChoiceType.textVersionLabel,
                        Item = version_label
                    }
                };

                OpenStream.openstreamResult open_stream_result;

                using (var open_stream_client = new OpenStreamWcfClient(_session))
                {
                    var response = await open_stream_client.SendAsync(openStreamRequest).ConfigureAwait(continueOnCapturedContext: false);

                    open_stream_result = response.openstreamResult;
                }

                // Any leading dot on the server's extension is trimmed, so base "report" with
                // ".pdf" or "pdf" both give "report.pdf".
                var filename = $"{base_filename}.{open_stream_result.fileExtension.TrimStart('.')}";

                var unique_filepath_generator = new UniqueFilePathGenerator(_logger);

                var download_filepath = unique_filepath_generator.GenerateVersionedFilePath(Path.Combine(folder_path, filename), 0);

                _logger.LogInformation($"Opening file stream '{download_filepath}'");

                // CreateNew throws if the path already exists, and that exception lands in the
                // outer catch. FileShare.None keeps other handles out while the download is being
                // written.
                var stream = new FileStream(download_filepath,
                FileMode.CreateNew,
                FileSystemRights.ReadData | FileSystemRights.WriteData | FileSystemRights.AppendData | FileSystemRights.ReadExtendedAttributes |
                FileSystemRights.WriteExtendedAttributes | FileSystemRights.ReadAttributes | FileSystemRights.WriteAttributes | FileSystemRights.Delete | FileSystemRights.ReadPermissions, FileShare.None,
                4096, FileOptions.None);

                var fileStream = stream;

                try
                {
                    using (var read_stream_client = new ReadStreamWcfClient(_session))
                    {
                        var readStreamRequest = new ReadStream.readstreamRequest
                        {
                            idStream = open_stream_result.idStream,
                            numBytes = NETWORK_BUFFER_SIZE
                        };

                        var percent_downloaded = 0;

						ReadStream.readstreamResult readStreamResult;

						var bytes_downloaded = 0L;
                        do
                        {
                            // Progress is the share of written bytes in the expected size: 40960
                            // of 163840 bytes reports 25. A zero or negative size keeps reporting
                            // 0.
                            if (bytes_downloaded > 0 && size_in_bytes > 0)
                            {
                                percent_downloaded = (int)((double)bytes_downloaded / (double)size_in_bytes * 100);
                            }

                            // Reported before each chunk request, so the first report is always 0.
                            progress.Report(percent_downloaded);

                            var response = await read_stream_client.SendAsync(readStreamRequest).ConfigureAwait(continueOnCapturedContext: false);
                            
                            readStreamResult = response.readstreamResult;

                            fileStream.Write(readStreamResult.dataChunk, offset: 0, count: readStreamResult.dataChunk.Length);

                            // The running total is taken from the file length, not by summing
                            // chunk sizes, so it counts every byte written to this newly created
                            // file.
                            bytes_downloaded = fileStream.Length;
                        } while (!readStreamResult.lastChunk && cancellation_token.IsCancellationRequested == false);

                        if (cancellation_token.IsCancellationRequested)
                        {
                            _logger.LogInformation($"User cancelled");

                            // On cancel the partial content is cut to zero length, and the stream
                            // is marked for delete-on-close and disposed here. Null is returned.
                            fileStream.SetLength(0);

                            new StreamHelper(_logger).SetStreamToBeDeletedOnClose(fileStream);

                            fileStream.Dispose();

                            return null;
                        }
                    }

                    return fileStream;
                }
                catch (Exception ex)
                {
                    _logger.LogWarning(ex, ex.ToString());
                    
                    new StreamHelper(_logger).SetStreamToBeDeletedOnClose(fileStream);
                    
                    fileStream?.Dispose();

                    return null;
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());

                return null;
            }
        }

		/// <summary>
		/// Writes every chunk of a version into the caller's stream at its current position, with
		/// no progress and no cancellation. The stream is neither disposed nor repositioned.
		/// Returns false after logging on any exception, in which case some chunks may already have
		/// been written.
		/// </summary>
		public async Task<bool> DownloadDocumentAsync(string document_id, string version_label, long size_in_bytes, FileStream file_stream)
		{
			try
			{
				var openStreamRequest = new OpenStream.openstreamRequest
				{
					idObject = document_id,
					rendition = string.Empty,
					version = new OpenStream.openstreamRequestVersion
					{
						ItemElementName = OpenStream.ItemChoiceType.textVersionLabel,
						Item = version_label
					}
				};

				OpenStream.openstreamResult open_stream_result;

				using (var open_stream_client = new OpenStreamWcfClient(_session))
				{
					var response = await open_stream_client.SendAsync(openStreamRequest).ConfigureAwait(continueOnCapturedContext: false);

					open_stream_result = response.openstreamResult;
				}

				var read_stream_request = new ReadStream.readstreamRequest
				{
					idStream = open_stream_result.idStream,
					numBytes = NETWORK_BUFFER_SIZE
				};

				using (var read_stream_client = new ReadStreamWcfClient(_session))
				{
					ReadStream.readstreamResult read_stream_result;

					do
					{
						var response = await read_stream_client.SendAsync(read_stream_request).ConfigureAwait(continueOnCapturedContext: false);

						read_stream_result = response.readstreamResult;

						file_stream.Write(read_stream_result.dataChunk, offset: 0, count: read_stream_result.dataChunk.Length);
					} while (!read_stream_result.lastChunk);
				}

				return true;
			}
			catch (Exception ex)
			{
				_logger.LogWarning(ex, ex.ToString());

				return false;
			}
		}

		/// <summary>
		/// Sends one updatemetadata request for the object, with one catalogue field per entry in
		/// input order. Fields without a catalogue id are resolved first from the object's
		/// catalogues, and the matched id is written back onto the field object. If any field
		/// cannot be resolved, it throws before anything is sent.
		/// </summary>
		public async Task UpdateMetadataAsync(string object_id, IEnumerable<CatalogueField> catalogue_fields)
        {
            if (catalogue_fields.Any(i => string.IsNullOrEmpty(i.Catalogue) == true))
            {
                _logger.LogInformation($"Resolving missing catalogue ids for update fields");
                /*
                 * One or more of the catalogue fields has been supplied without the associated catalogue id, so we'll need to resolve those
                 * by getting the catalogue id for those fields associated with the object
                 */

                var inspectInfo = this.InspectDocument(object_id, false, true);

                foreach (var field in catalogue_fields.Where(i => string.IsNullOrEmpty(i.Catalogue) == true))
                {
                    // for each catalogue get the fields and check if the field ids of this update field exist in this catalogue, if they do then we have our catalogue id
                    foreach (var catalogue in inspectInfo.Catalogues ?? Array.Empty<CatalogueInfo>())
                    {
                        // Field ids are compared case-insensitively, and the first catalogue
                        // containing the field wins.
                        if (catalogue.Fields.Any(f => string.Equals(f.Id, field.Field, StringComparison.CurrentCultureIgnoreCase)))
                        {
                            _logger.LogInformation($"Matched field to catalogue id {catalogue.Id}");
                            field.Catalogue = catalogue.Id;
                            break;
                        }
                    }

                    if (string.IsNullOrEmpty(field.Catalogue))
                    {
                        _logger.LogWarning($"Unable to resolve catalogue id for update of field {field.Field}");

                        throw new Exception($"Unable to resolve catalogue id for update of field {field.Field}");
                    }
                }
            }

            using (var client = new UpdateMetadataWcfClient(_session))
            {
                // The array is sized from Count() and filled by index, so the converted fields
                // keep the order of catalogue_fields.
                var updateMetadataInfoType = new UpdateMetadata.updateMetadataInfoType
                {
                    idObject = object_id,
                    catalogueFields = new UpdateMetadata.catalogueFieldsTypeCatalogueField[catalogue_fields.Count()]
                };

                for(int index = 0; index < catalogue_fields.Count(); index++)
                {
                    var field = catalogue_fields.ElementAt(index);

                    _logger.LogInformation($"Updating document field: Catalogue='{field.Catalogue}' Field='{field.Field}' Value='{field.Value}'");

                    updateMetadataInfoType.catalogueFields[index] = CatalogueFieldConverter.ConvertToMetadataCatalogueField(field);
                }

                var request = new UpdateMetadata.updatemetadataRequest
                {
                    updatemetadataInput = new UpdateMetadata.updateMetadataInfoType[]
                    {
                        updateMetadataInfoType
                    }
                };

                await client.SendAsync(request).ConfigureAwait(continueOnCapturedContext: false);
            }
        }

        /// <summary>
        /// Lists object types as each base type plus its direct subtypes, inspected at depth 1.
        /// With no base_type_id it uses the four built-in ids. Name fills both DisplayName and
        /// InternalName. Subtypes get SuperTypeId set to the id that was inspected.
        /// </summary>
        public IEnumerable<ObjectTypeInfo> GetObjectTypes(string base_type_id = "")
        {
            var baseTypeIds = new List<string>();

            if (string.IsNullOrEmpty(base_type_id) == false)
            {
                baseTypeIds.Add(base_type_id);
            }
            else
            {
                baseTypeIds.Add("dotdA9");
                baseTypeIds.Add("dotdA81");
                baseTypeIds.Add("dotdA11");
                baseTypeIds.Add("dotdA12");
            }

            var type_infos = new List<ObjectTypeInfo>();

            foreach (var type_id in baseTypeIds)
            { 
                try
                {
                    var attributes = new List<string>
                    {
                        "name",
                        "idObject"
                    };

                    var behaviours = new List<ObjectBehaviour>
                    {
                        ObjectBehaviours.ClassName,
                        ObjectBehaviours.IdObject
                    };

                    _logger.LogInformation($"Getting object type id '{type_id}' and children");

                    // The same attribute list is used for the type and its children.
                    var result = this.InspectObject(type_id, attributes, attributes, behaviours, null, 1);

                    type_infos.Add(new ObjectTypeInfo
                    {
                        ObjectId = result.Id,
                        DisplayName = result.Name,
                        InternalName = result.Name
                    });

                    foreach (var relative in result.Children ?? Array.Empty<DataTypes.ObjectInfo>())
                    {
                        type_infos.Add(new ObjectTypeInfo
                        {
                            ObjectId = relative.Id,
                            DisplayName = relative.Name,
                            InternalName = relative.Name,
                            SuperTypeId = type_id
                        });
                    }
                }
                catch (Exception ex)
                {
                    _logger.LogWarning(ex, ex.ToString());
                }
            }

            return type_infos;
        }
        #endregion
    } // ObjectiveClient
}
