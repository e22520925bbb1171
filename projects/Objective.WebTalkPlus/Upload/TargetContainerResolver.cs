/*
 * Resolves the ECM container an upload goes into, either a folder or a physical file, and creates
 * it when it is missing and CreateMissingFilesOrFolders is set. The two SearchFor methods search
 * the whole repository through SearchObjects, scoped to an object type, using a name or a
 * caller-supplied condition. The two GetOrCreate methods look only at the direct children of one
 * parent, through FindChildOfTypeByNameInContainer. All four first look up the type definition,
 * then run the lookup, and only on a miss build a create request, filling its metadata through
 * BuildCatalogueRequestsFromFieldValues. They report results as an (IsSuccess, FolderId,
 * ErrorMessage) tuple instead of throwing.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Microsoft.Extensions.Logging;

using PriraTor.Connectors.ObjectiveWebTalkPlus.Extensions;
using PriraTor.ObjectiveEcmApi;
using PriraTor.ObjectiveEcmApi.Models.Requests;
using PriraTor.ObjectiveEcmApi.Models.Responses;
using PriraTor.ObjectiveEcmApi.Common;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Common;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Upload
{
    /// <summary>
    /// Holds no per-call state beyond the injected client and repositories and the init-only flag,
    /// so each public method can be called on its own; each returns an id that a caller can pass on
    /// as the parent id of another call.
    /// </summary>
    internal class TargetContainerResolver
    {
        private readonly ILogger _logger;
        private readonly EcmHttpClient _objectiveClient;
        private readonly CatalogueRepository _catalogueRepository;
        private readonly TypeDefinitionRepository _typeDefinitionRepository;

        public TargetContainerResolver(
            ILogger logger, 
            EcmHttpClient objective_client, 
            CatalogueRepository catalogue_repository,
            TypeDefinitionRepository type_definition_repository
        )
        {
            _logger = logger;
            _objectiveClient = objective_client;
            _catalogueRepository = catalogue_repository;
            _typeDefinitionRepository = type_definition_repository;
        }

        /// <summary>
        /// Decides what a miss means: when false, a failed lookup returns IsSuccess false with a
        /// "no matches" message; when true, the same miss leads to a create call under the given
        /// parent. Because it is init-only, it is fixed once the object is built.
        /// </summary>
        public bool CreateMissingFilesOrFolders { get; init; }

        /// <summary>
        /// Searches the whole repository for a folder of parent_options.TypeId, not just the
        /// contents of parent_id; parent_id is used only as the parent of a folder created on a
        /// miss. Any exception, including one from the create call, is logged and returned as a
        /// failure whose message is prefixed with the method name.
        /// </summary>
        public async Task<(bool IsSuccess, string FolderId, string ErrorMessage)> SearchForFolder(
            CreateParentFolderOptions parent_options, 
            string parent_id
        )
        {
            try
            {
                _logger.LogDebug(
                    "Getting folder type name from id: {TypeId}", parent_options.TypeId
                );

                // The definition supplies two values: its Name scopes the advanced search to that
                // object type, and its Id becomes the ObjectType of a created folder. A null
                // definition stops the call before any search runs.
                var type_definition = await _typeDefinitionRepository.GetDefinitionById(
                    parent_options.TypeId
                ).ConfigureAwait(false);    
                if (type_definition == null)
                {
                    return (false, null, "Unable to get folder type name from id");
                }

                IList<ResponseFolder> search_results = null;
                // Without an explicit SearchCondition the lookup falls back to a "begins" match on
                // the name. Searching "Case 1" can therefore also return "Case 10", so the hits are
                // narrowed to exact name matches.
                if (parent_options.SearchCondition == null)
                {
                    // The single condition is still wrapped in a SearchConditions, because
                    // SearchObjects renders its query from a SearchConditions through
                    // GetQueryString.
                    var wrapped_request = new PriraTor.ObjectiveEcmApi.Common.SearchConditions();
                    wrapped_request.And(
                        new PriraTor.ObjectiveEcmApi.Common.SearchCondition(
                            "name", "begins", parent_options.FolderName
                        )
                    );
                    _logger.LogInformation(
                        "Searching for folder by name. FolderTypeName={TypeName}", 
                        type_definition
                    );
                    search_results = await SearchObjects<ResponseFolder>(
                        type_definition.Name, wrapped_request, 50
                    ).ConfigureAwait(false);
                    // The null-conditional keeps a null result null, and the check below treats
                    // that the same as an empty list. For example, FolderName "Case 1" with hits
                    // "Case 1", "case 1" and "Case 10" keeps the first two, because the comparison
                    // ignores case.
                    search_results = search_results?
                        .Where(f => string.Equals(f.Name, parent_options.FolderName, StringComparison.InvariantCultureIgnoreCase))
                        .ToList();
                }
                else
                {
                    var wrapped_request = new PriraTor.ObjectiveEcmApi.Common.SearchConditions();
                    // A caller-supplied condition is used as given and its hits are not filtered
                    // by name, so FolderName plays no part in matching here. It is still used as
                    // the name of a folder created on a miss.
                    wrapped_request.And(parent_options.SearchCondition);
                    _logger.LogInformation(
                        "Searching for folder by field. FolderTypeName={TypeName}", 
                        type_definition
                    );
                    search_results = await SearchObjects<ResponseFolder>(
                        type_definition.Name, wrapped_request, 50
                    ).ConfigureAwait(false);
                }

                if (search_results is not null && search_results.Any())
                {
                    // When several folders match, the first one in the order the search returned
                    // them wins.
                    var hit = search_results.First();
                    _logger.LogInformation(
                        "Returning folder '" + hit.Name + "' (" + hit.Id + ")"
                    );
                    // Success carries a null error message, and FolderId is the id of the existing
                    // folder.
                    return (true, hit.Id, null);
                }
                else if(CreateMissingFilesOrFolders == true)
                {
                    // If we cannot find the container we need to create it....
                    var create_folder_request = new RequestFolder()
                    {
                        Name = parent_options.FolderName,
                        ObjectType = type_definition.Id,
                        ParentId = parent_id
                    };

                    // Replace container search_criteria with supplied catalogue fields...
                    if (parent_options.CatalogueFieldValues != null)
                    {
                        // Catalogue field values are applied only on creation; a folder found by
                        // the search is returned unchanged. An unknown field name throws here,
                        // before the create call, so no folder is created.
                        create_folder_request.Catalogues = await BuildCatalogueRequestsFromFieldValues(
                            parent_options.CatalogueFieldValues
                        ).ConfigureAwait(false);
                    }

                    // Create the container...
                    _logger.LogInformation(
                        "Creating folder '{FolderName}' in parent folder {ParentId}", 
                        parent_options.FolderName, 
                        parent_id
                    );
                    // Only the Id of the response is read; it is returned as the id of the new
                    // container.
                    var new_folder_response = await _objectiveClient.PostFoldersAsync(
                        create_folder_request
                    ).ConfigureAwait(false);
                    
                    // Set the Objective document container id...
                    return (true, new_folder_response.Id, null);
                }
                else
                {
                    // Reached only when nothing matched and creation is turned off.
                    return (
                        false, null, "Search for folder returned no matches"
                    );
                }
            }
            catch(Exception exception)
            {
                _logger.LogError(exception, exception.ToString());
                return (
                    false, null, 
                    "SearchForFolder Error: " + exception.Message
                );
            }
        }

        /// <summary>
        /// Follows the same flow as SearchForFolder, but for files. A null search result is
        /// reported as "Search returned an error" rather than as no matches, and a created file
        /// also carries file_series_id and file_number. The create request takes its ObjectType
        /// from parent_options.TypeId itself; the looked-up definition supplies only the type Name
        /// used by the search.
        /// </summary>
        public async Task<(bool IsSuccess, string FolderId, string ErrorMessage)> SearchForPhysicalFile(
            CreateParentFileOptions parent_options, 
            string parent_id, 
            string file_series_id,
            string file_number
       )
       {
            try
            {
                _logger.LogDebug(
                    "Getting file type name from id: " + parent_options.TypeId
                );

                var type_definition = await _typeDefinitionRepository.GetDefinitionById(
                    parent_options.TypeId
                ).ConfigureAwait(false);    
                if (type_definition == null)
                {
                    return (false, null, "Unable to get file type name from id");
                }

                IList<ResponseFile> search_results = null;
                // As for folders, a missing SearchCondition means a "begins" match on FileName, so
                // longer names sharing the prefix also match and the hits are narrowed to exact
                // name matches.
                if (parent_options.SearchCondition == null)
                {
                    var wrapped_request = new PriraTor.ObjectiveEcmApi.Common.SearchConditions();
                    wrapped_request.And(
                        new PriraTor.ObjectiveEcmApi.Common.SearchCondition(
                            "name", "begins", parent_options.FileName
                        )
                    );
                    _logger.LogInformation(
                        "Searching for file by name. FileTypeName={TypeName}", 
                        type_definition
                    );
                    
                    search_results = await SearchObjects<ResponseFile>(
                        type_definition.Name, wrapped_request, 50
                    ).ConfigureAwait(false);
                    // Returning here means the name filter below never runs on a null list.
                    if (search_results == null)
                    {
                        return (false, null, "Search returned an error");
                    }
                    search_results = search_results
                        .Where(f => string.Equals(f.Name, parent_options.FileName, StringComparison.InvariantCultureIgnoreCase))
                        .ToList();
                }
                else
                {
                    var wrapped_request = new PriraTor.ObjectiveEcmApi.Common.SearchConditions();
                    wrapped_request.And(parent_options.SearchCondition);
                    _logger.LogInformation(
                        "Searching for file by field. FileTypeName={TypeName}", 
                        type_definition
                    );
                    search_results = await SearchObjects<ResponseFile>(
                        type_definition.Name, wrapped_request, 50
                    ).ConfigureAwait(false);
                    if (search_results == null)
                    {
                        // The same null handling applies to the condition branch, so both branches
                        // reach the selection below with a non-null list.
                        return (false, null, "Search returned an error");
                    }
                }

                if (search_results is not null && search_results.Any())
                {
                    // The first hit after filtering wins, using the same rule as for folders.
                    var hit = search_results[0];
                    _logger.LogInformation(
                        "Returning file '" + hit.Name + "' (" + hit.Id + ")"
                    );
                    return (true, hit.Id, null);
                }
                else if(CreateMissingFilesOrFolders == true)
                {
                    // Creates a physical file (CreationState PhysicalFile) whose ContentFrom is
                    // the local time at creation. HomeLocation comes from the options. file_number
                    // and file_series_id pass through NullIfEmpty before they are sent.
                    var create_file_request = new ObjectiveEcmApi.Models.Requests.RequestFile()
                    {
                        ObjectType = parent_options.TypeId,
                        Name = parent_options.FileName,
                        ContentFrom = DateTime.Now,
                        CreationState = ObjectiveEcmApi.Models.FileCreationState.PhysicalFile,
                        HomeLocation = parent_options.HomeLocationId,
                        ParentId = parent_id,
                        FileNumber = file_number.NullIfEmpty(),
                        FileSeries = file_series_id.NullIfEmpty()
                    };

                    // Replace container search_criteria with supplied catalogue fields...
                    if (parent_options.CatalogueFieldValues != null)
                    {
                        create_file_request.Catalogues = await BuildCatalogueRequestsFromFieldValues(
                            parent_options.CatalogueFieldValues
                        ).ConfigureAwait(false);
                    }

                    _logger.LogInformation(
                        "Creating new file '{FileName}' in parent folder {ParentId}", 
                        create_file_request.Name, 
                        parent_id
                    );

                    var new_file_response = await _objectiveClient.PostFilesAsync(
                        create_file_request
                    ).ConfigureAwait(false);

                    // Set the Objective document container id...
                    return (true, new_file_response.Id, null);
                }
                else
                {
                    return (
                        false, null, 
                        "Search for file returned no matches"
                    );
                }
            }
            catch(Exception exception)
            {
                _logger.LogError(exception, exception.ToString());
                return (
                    false, null, 
                    "SearchForPhysicalFile Error: " + exception.Message
                );
            }
        }

        /// <summary>
        /// Groups flat entries of (CatalogueId, FieldName, FieldValue) into one RequestCatalogue
        /// per catalogue id, each holding one RequestField per entry. For example, (C1, "Owner",
        /// "A"), (C2, "Status", "Open") and (C1, "Ref", "X1") become two catalogues: C1 with the
        /// fields Owner and Ref, and C2 with Status.
        /// </summary>
        private async Task<List<RequestCatalogue>> BuildCatalogueRequestsFromFieldValues(
            IReadOnlyList<CatalogueFieldValue> field_values
        )
        {
            // Keyed with the default ordinal comparer, so catalogue ids that differ only in case
            // become separate catalogue requests.
            var catalogue_requests = new Dictionary<string, RequestCatalogue>();

            foreach(var field_value in field_values)
            {
                RequestCatalogue catalogue_request;
                // Reuses the request built for an earlier entry with the same catalogue id, so its
                // fields add up in one catalogue.
                if(!catalogue_requests.TryGetValue(field_value.CatalogueId, out catalogue_request))
                {
                    catalogue_request = new RequestCatalogue()
                    {
                        Id = field_value.CatalogueId,
                        Fields = new List<RequestField>()
                    };
                    catalogue_requests.Add(field_value.CatalogueId, catalogue_request);
                }

                // Get the full field data... 
                var catalogue = await _catalogueRepository.GetCatalogueById(
                    field_value.CatalogueId
                ).ConfigureAwait(false);
                // The catalogue is fetched again for every entry, even repeated catalogue ids. The
                // field is matched by name in FieldViews, ignoring case under the current culture,
                // and its underlying Field.Id is what gets sent. Two entries for the same field
                // are not merged; each adds its own RequestField with the same Id.
                var field = catalogue.FieldViews
                    .FirstOrDefault(f => 
                        string.Equals(
                            f.Name, field_value.FieldName, 
                            StringComparison.CurrentCultureIgnoreCase
                        )
                    ) ?? throw new Exception(
                        "Could not find field by name '" + field_value.FieldName 
                        + "'. CatalogueId=" + catalogue.Id
                    );

                _logger.LogDebug(
                    "Found field '{Name}': Id={Id}", field.Name, field.Field.Id
                );

                // For each located field, merge in any additional values...
                catalogue_request.Fields.Add(
                    new RequestField()
                    {
                        Id = field.Field.Id,
                        Values = new List<RequestFieldValue>()
                        {
                            new RequestFieldValue()
                            {
                                // Each field carries exactly one value: FieldValue as supplied.
                                Value = field_value.FieldValue
                            }
                        }
                    }
                );
            }

            // return the merged catalogues...
            return catalogue_requests.Values.ToList();
        }

        /// <summary>
        /// Lists only the direct children of parent_id, page by page with 50 per request. It
        /// returns the first child of type TChild whose name equals search_for_name, ignoring case,
        /// or null once every page has been read. Returning early stops the enumeration, so later
        /// pages are not fetched.
        /// </summary>
        private async Task<TChild> FindChildOfTypeByNameInContainer<TChild>(
            string parent_id, string search_for_name, CancellationToken cancellation_token
        ) where TChild : ResponseHierarchyObject
        {
            // The parent's object type is derived from its id. Only folder and file parents have
            // their children listed; any other type throws an ArgumentException, which the public
            // caller catches and returns as its error message.
            var container_type = ObjectiveHelper.GetObjectTypeFromObjectId(parent_id);
            var get_children = container_type switch
            {
                ObjectTypeEnum.ObjectTypeFolder => _objectiveClient.GetFolderChildren(parent_id, 50).WithCancellation(cancellation_token),
                ObjectTypeEnum.ObjectTypeFile => _objectiveClient.GetFileChildren(parent_id, 50).WithCancellation(cancellation_token),
                _ => throw new ArgumentException(
                    string.Format(
                        "Parent container must be of type folder or file. Id={0} Type={1}", 
                        parent_id, container_type
                    )
                )
            };

            // The cancellation token reaches the child listing through WithCancellation, which was
            // applied when the enumeration was chosen above.
            await foreach(var results_page in get_children.ConfigureAwait(false))
            {
                // Select only results of the child type with a matching name
                foreach (var container in results_page.Content.OfType<TChild>())
                {
                    if (string.Equals(container.Name, search_for_name, StringComparison.InvariantCultureIgnoreCase))
                    { 
                        return container;
                    }
                }
            }

            // Nothing found...
            return null;
        }

        /// <summary>
        /// Unlike SearchForFolder, looks only at the direct children of parent_folder_id and
        /// matches by name alone, never by a SearchCondition. The type definition is checked and
        /// used for creation, but an existing child folder with the name is accepted whatever its
        /// folder type. Exceptions are logged as warnings and returned with the bare exception
        /// message.
        /// </summary>
        public async Task<(bool IsSuccess, string FolderId, string ErrorMessage)> GetOrCreateFolderByNameInContainer(
            CreateSubFolderOptions folder_options, 
            string parent_folder_id, 
            CancellationToken cancellation_token
        )
        {
            try
            {
                _logger.LogInformation(
                    "Checking folder type id '{TypeId}' exists", folder_options.TypeId
                );
                var folder_type_definition = await _typeDefinitionRepository.GetDefinitionById(
                    folder_options.TypeId
                ).ConfigureAwait(false);
                // An invalid type id ends the call before any children are listed, so nothing is
                // searched for or created under it.
                if (folder_type_definition == null)
                {
                    _logger.LogWarning(
                        "Folder type definition id is invalid or does not exist"
                    );
                    return (false, null, "Folder type definition id is invalid");
                }

                _logger.LogInformation(
                    "Checking folder {ParentId} for child folder with name: {ChildName}", 
                    parent_folder_id, folder_options.FolderName
                );
                var child_folder = await FindChildOfTypeByNameInContainer<ResponseFolder>(
                    parent_folder_id, folder_options.FolderName, cancellation_token
                ).ConfigureAwait(false);
                if(child_folder != null)
                {
                    _logger.LogDebug(
                        "Found child folder: Id='{Id}', Name='{Name}'", 
                        child_folder.Id, child_folder.Name
                    );
                    // The existing folder is returned as is; its metadata is not updated from
                    // CatalogueFieldValues.
                    return (true, child_folder.Id, null);
                }
                else if(CreateMissingFilesOrFolders == true)
                {
                    // Create destination folder if it does not exist...
                    var request_folder = new RequestFolder()
                    {
                        Name = folder_options.FolderName,
                        ObjectType = folder_type_definition.Id,
                        ParentId = parent_folder_id
                    };

                    // Replace folder metadata?
                    if (folder_options.CatalogueFieldValues != null)
                    {
                        request_folder.Catalogues = await BuildCatalogueRequestsFromFieldValues(
                            folder_options.CatalogueFieldValues
                        ).ConfigureAwait(false);
                    }

                    // Create missing folder...
                    _logger.LogInformation(
                        "Creating folder '{FolderName}' in parent folder {ParentId}", 
                        folder_options.FolderName, 
                        parent_folder_id
                    );
                    // The new folder's id is returned as the container id, exactly as for an
                    // existing child.
                    var new_folder = await _objectiveClient.PostFoldersAsync(request_folder).ConfigureAwait(false);
                    return (true, new_folder.Id, null);
                }
                else
                {
                    _logger.LogWarning(
                        "Search for sub folder returned no matches"
                    );
                    return (false, null, "Search for sub folder returned no matches");

                }
            }
            catch (Exception exception)
            {
                _logger.LogWarning(
                    exception, exception.ToString()
                );
                // Unlike the SearchFor methods, the message is not prefixed with the method name.
                return (false, null, exception.Message);
            }
        }

        /// <summary>
        /// Works like the folder version, but for physical files; parent_folder_id may be a folder
        /// or a file, since FindChildOfTypeByNameInContainer lists children of either. A created
        /// file also carries DisposalSchedule and PrimaryKeyword from the options, and its file
        /// number comes from create_options rather than from a separate argument.
        /// </summary>
        public async Task<(bool IsSuccess, string FolderId, string ErrorMessage)> GetOrCreatePhysicalFileByNameOnContainer(
            string parent_folder_id, 
            string file_series_id,
            CreateSubFileOptions create_options, 
            CancellationToken cancellation_token
        )
        {
            try
            {
                _logger.LogInformation(
                    "Checking file type id '{TypeId}' exists", create_options.TypeId
                );
                var file_type_definition = await _typeDefinitionRepository.GetDefinitionById(
                    create_options.TypeId
                ).ConfigureAwait(false);
                if (file_type_definition == null)
                {
                    _logger.LogWarning(
                        "File type definition id is invalid or does not exist"
                    );
                    return (false, null, "File type definition id is invalid");
                }

                _logger.LogInformation(
                    "Checking folder {ParentId} for child file with name: {ChildName}", 
                    parent_folder_id, create_options.FileName
                );
                var child_file = await FindChildOfTypeByNameInContainer<ResponseFile>(
                    parent_folder_id, create_options.FileName, cancellation_token
                ).ConfigureAwait(false);
                if(child_file != null)
                {
                    _logger.LogDebug(
                        "Found child file: Id='{Id}', Name='{Name}'", 
                        child_file.Id, child_file.Name
                    );
                    return (true, child_file.Id, null);
                }
                else if(CreateMissingFilesOrFolders == true)
                {
                    // ObjectType is create_options.TypeId itself; the looked-up definition serves
                    // only to check that the id exists.
                    var request_file = new ObjectiveEcmApi.Models.Requests.RequestFile()
                    {
                        ObjectType = create_options.TypeId,
                        Name = create_options.FileName,
                        ContentFrom = DateTime.Now,
                        CreationState = ObjectiveEcmApi.Models.FileCreationState.PhysicalFile,
                        HomeLocation = create_options.HomeLocationId,
                        ParentId = parent_folder_id,
                        FileNumber = create_options.FileNumber.NullIfEmpty(),
                        FileSeries = file_series_id.NullIfEmpty(),
                        DisposalSchedule = create_options.DisposalSchedule.NullIfEmpty(),
                        PrimaryKeyword = create_options.PrimaryKeyword.NullIfEmpty()
                    };

                    // Replace file metadata?
                    if (create_options.CatalogueFieldValues != null)
                    {
                        request_file.Catalogues = await BuildCatalogueRequestsFromFieldValues(
                            create_options.CatalogueFieldValues
                        ).ConfigureAwait(false);
                    }

                    // Create missing file...
                    _logger.LogInformation(
                        "Creating file {FileName} in parent folder {ParentId}", 
                        create_options.FileName, 
                        parent_folder_id
                    );
                    var new_file = await _objectiveClient.PostFilesAsync(request_file).ConfigureAwait(false);
                    return (true, new_file.Id, null);
                }
                else
                {
                    _logger.LogWarning(
                        "Search for sub file returned no matches"
                    );
                    return (false, null, "Search for sub file returned no matches");

                }
            }
            catch (Exception exception)
            {
                _logger.LogWarning(
                    exception, exception.ToString()
                );
                return (false, null, exception.Message);
            }
        }

        /// <summary>
        /// Builds an advanced search request limited to one object type name, with the conditions
        /// rendered to a metadata query string and at most max_search_results results. It then
        /// reads every result page, 50 per page, and collects the Result of each hit cast to
        /// TEntity. An empty search returns an empty list, not null. A hit whose Result is not a
        /// TEntity makes the cast throw, and the public caller's catch turns that into a failure.
        /// </summary>
        private async Task<IList<TEntity>> SearchObjects<TEntity>(
            string search_object_type, 
            PriraTor.ObjectiveEcmApi.Common.SearchConditions search_conditions, 
            int max_search_results
        ) where TEntity : ResponseRef
        {
            // Build the advanced search request from the object type and search conditions
            RequestSearchDetails search_details = await new AdvancedSearchRequestBuilder(_logger, _objectiveClient)
                .SetObjectTypes(new string[] { search_object_type })
                .SetMetadataQuery(search_conditions.GetQueryString())
                .SetMaxResults(max_search_results)
                .BuildAsync().ConfigureAwait(false);
            // The second argument is the page size for reading the results, separate from the
            // maximum set in the request above.
            IAsyncEnumerable<IPageResult<ResponseAdvancedSearch>> search_results_iterator = _objectiveClient.AdvancedSearch(
                search_details, 50
            );

            // Enumerate the entries returned from the query
            var search_results = new List<TEntity>();
            await foreach (IPageResult<ResponseAdvancedSearch> r in search_results_iterator.ConfigureAwait(false))
            {
                ResponseAdvancedSearch advanced_search = r.Content;
                // Hits may be null on a page; counting it as zero skips the loop below. HitCount
                // is logged as reported, next to the count actually received on this page.
                int file_count = advanced_search.Hits?.Count() ?? 0;
                _logger.LogInformation(
                    "Search returned {ItemCount} results. TotalCount={TotalCount}", 
                    file_count, advanced_search.HitCount
                );
                if (file_count > 0)
                {
                    foreach(var item in advanced_search.Hits)
                    {
                        search_results.Add((TEntity)item.Result);
                    }
                }
            }
            // Holds the hits from all pages in the order they were received.
            return search_results;
        }
    }
}
