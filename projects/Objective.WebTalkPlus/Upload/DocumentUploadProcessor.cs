/*
 * Resolves where a new document should live in the ECM server, then runs follow-up steps for it:
 * adding aliases, writing an OBR reference file to disk, starting a workflow slip, and building
 * catalogue field updates. DocumentUploadProcessor holds the shared EcmHttpClient, catalogue
 * repository and container resolver, and each public method uses them on its own. The upload steps
 * catch API failures and return UploadResult values, with HTTP 401 turned into Unauthorised.
 * Catalogue values go through a chain of formatters: parent inheritance, then user inheritance,
 * then the plain formatter, each passing on values it does not recognise.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Client.Actions;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Common;
using PriraTor.Connectors.Shared.Core.IO;
using PriraTor.Connectors.Shared.Core.IO.Windows;
using PriraTor.ObjectiveEcmApi;
using PriraTor.ObjectiveEcmApi.Models.Options;
using PriraTor.ObjectiveEcmApi.Models.Requests;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Upload
{
    /// <summary>
    /// Its fields are set once in the constructor and never reassigned, so no state carries over
    /// from one call to the next.
    /// </summary>
    internal class DocumentUploadProcessor
    {
        private readonly ILogger _logger;
        private readonly EcmHttpClient _objectiveClient;
        private readonly CatalogueRepository _catalogueRepository;
        private readonly TargetContainerResolver _targetContainerResolver;

        public DocumentUploadProcessor(ILogger logger, EcmHttpClient objective_client, CatalogueRepository catalogue_repository, TargetContainerResolver target_container_resolver)
        {
            _logger = logger;
            _objectiveClient = objective_client;
            _catalogueRepository = catalogue_repository;
            _targetContainerResolver = target_container_resolver;
        }

        // Find or create a parent container for the document to be uploaded into
        // Parent container can be a folder or a physical file
        public async Task<UploadResult<string>> FindOrCreateParentContainer(ParentContainerOptions options, CancellationToken cancellation_token)
        {
            // parent_id is threaded through every step, and each successful step replaces it, so
            // later containers nest inside earlier ones. Example: ParentId "A", SubFolders
            // ["x","y"], SubFile "f": "x" is found or created in A, "y" in x, "f" in y, and f's ID
            // is returned.
            string parent_id = options.ParentId;

            // If parent ID is not supplied but a file number is, then find the file by file number, and use it's ID as parent ID
            if (string.IsNullOrEmpty(parent_id) && !string.IsNullOrEmpty(options.FileNumber))
            {
                _logger.LogInformation("Getting File ID using File Number {FileNumber}", options.FileNumber);
                var file = await GetFileByNumber(options.FileNumber, cancellation_token).ConfigureAwait(false);
                // GetFileByNumber returns null when the search yields no hit.
                if(file != null)
                {
                    parent_id = file.Id;
                }
                else
                {
                    return UploadResult.Error("Unable to locate parent file using number " + options.FileNumber);
                }
            }

            //If searching for a folder, attempt to locate a (single) folder with the specified name - error if there are 0 or more than 1 folder
            if (options.ParentFolder != null)
            {
                var search_folder_result = await _targetContainerResolver.SearchForFolder(options.ParentFolder, parent_id).ConfigureAwait(false);
                if(search_folder_result.IsSuccess)
                {
                    parent_id = search_folder_result.FolderId;
                }
                else
                {
                    return UploadResult.Error("Search For Folder Failed: " + search_folder_result.ErrorMessage);
                }
            }

            // If searching for a physical file, attempt to locate a (single) physical file with the specified name - error if there are 0 or more than 1 physical file
            if (options.ParentFile != null)
            {
                var search_file_result = await _targetContainerResolver.SearchForPhysicalFile(options.ParentFile, parent_id, options.FileSeriesId, options.FileNumber).ConfigureAwait(false);
                if(search_file_result.IsSuccess)
                {
                    // The resolver reports the found physical file's ID through FolderId.
                    parent_id = search_file_result.FolderId;
                }
                else
                {
                    return UploadResult.Error("Search For File Failed: " + search_file_result.ErrorMessage);
                }
            }

            // Create sub-folders, if they do not already exist
            if (options.SubFolders?.Any() ?? false)
            {
                // Each folder is looked up or created inside the previous one. On the first
                // failure the method returns, and folders already created are left in place.
                foreach (var sub_folder in options.SubFolders)
                {
                    // search for folder and create if it doesn't exist
                    var folder_result = await _targetContainerResolver.GetOrCreateFolderByNameInContainer(sub_folder, parent_id, cancellation_token).ConfigureAwait(false);
                    if (folder_result.IsSuccess)
                    {
                        parent_id = folder_result.FolderId;
                    }
                    else
                    {
                        return UploadResult.Error("Create sub folder failed - " + folder_result.ErrorMessage);
                    }
                }
            }

            // Create a physical file with the given name, if it does not already exist
            if (options.SubFile != null)
            {
                _logger.LogInformation("Processing 'Create Sub File' field value");

                var sub_file_result = await _targetContainerResolver.GetOrCreatePhysicalFileByNameOnContainer(parent_id, options.FileSeriesId, options.SubFile, cancellation_token).ConfigureAwait(false);
                if(sub_file_result.IsSuccess)
                {
                    parent_id = sub_file_result.FolderId;
                }
                else
                {
                    return UploadResult.Error("Create sub file failed - " + sub_file_result.ErrorMessage);
                }

                // If a sub-folder is also wanted within the new file - search for the folder and create if it doesn't exist
                if(options.SubFileFolder != null)
                {
                    var folder_result = await _targetContainerResolver.GetOrCreateFolderByNameInContainer(options.SubFileFolder, parent_id, cancellation_token).ConfigureAwait(false);
                    if (folder_result.IsSuccess)
                    {
                        parent_id = folder_result.FolderId;
                    }
                    else
                    {
                        // By this point parent_id holds the sub file's ID, so the message names
                        // the file the folder could not be created in.
                        return UploadResult.Error($"Create sub folder in file '{parent_id}' failed - " + folder_result.ErrorMessage);
                    }
                }
            }

            // If no option beyond ParentId is set, ParentId comes back unchanged, even if it is
            // null.
            return UploadResult.Success(parent_id);
        }

        /// <summary>
        /// Runs an advanced search limited to "file" objects whose "file number" metadata exactly
        /// matches file_number. It returns the first hit of the first page that has any hits, cast
        /// to ResponseFile, or null when no page has hits.
        /// </summary>
        private async Task<ObjectiveEcmApi.Models.Responses.ResponseFile> GetFileByNumber(string file_number, CancellationToken cancellation_token)
        {
            var request = await new AdvancedSearchRequestBuilder(_logger, _objectiveClient)
                .SetObjectTypes(new[] { "file" })
                .SetMetadataQuery("\"file number\" \"is exactly\" \"" + file_number + "\"")
                .SetMaxResults(1)
                .BuildAsync().ConfigureAwait(false);

            // The async enumerable is lazy. Pages are requested only as the await foreach pulls
            // them, and the cancellation token applies to that enumeration.
            var results = _objectiveClient.AdvancedSearch(request, 50).WithCancellation(cancellation_token).ConfigureAwait(false);

            await foreach (var page in results)
            {
                if (page.Content.HitCount > 0)
                {
                    return (ObjectiveEcmApi.Models.Responses.ResponseFile)page.Content.Hits[0].Result;
                }
            }

            return null;
        }

        /// <summary>
        /// Adds one alias per folder, in list order. It stops at the first failure and returns that
        /// result, while aliases already created are kept. An empty list returns Success with no
        /// calls.
        /// </summary>
        public async Task<UploadResult> CreateAliases(string new_document_id, IReadOnlyList<string> alias_folder_ids, string alias_name, CancellationToken cancellation_token)
        {
            foreach (var folder_id in alias_folder_ids)
            {
                var alias_result = await AddAlias(new_document_id, folder_id, alias_name, cancellation_token).ConfigureAwait(false);
                if (alias_result.Status == UploadStatus.Success)
                {
                    _logger.LogInformation("Alias '{AliasName}' successfully created in folder {FolderId}. Alias ID: {AliasId}", alias_result.Value.Name, folder_id, alias_result.Value.Id);
                }
                else
                {
                    // The with-expression copies the failing result and keeps its Status
                    // (Unauthorised or Error), replacing only the message. Example: "timeout"
                    // becomes "Add alias failed. Error = timeout".
                    return alias_result with { ErrorMessage = $"Add alias failed. Error = " + alias_result.ErrorMessage };
                }
            }
            return UploadResult.Success();
        }

        /// <summary>
        /// Creates the alias, then renames it if a name is given. If the rename throws after the
        /// post succeeded, the alias exists on the server but Error is returned.
        /// </summary>
        private async Task<UploadResult<ObjectiveEcmApi.Models.Responses.ResponseAlias>> AddAlias(string object_id, string parent_folder_id, string alias_name, CancellationToken cancellation_token)
        {
            try
            {
                // Create a new alias
                var new_alias = await _objectiveClient.PostAliasesAsync(new RequestAlias { OriginalId = object_id, ParentId = parent_folder_id }).ConfigureAwait(false);

                // Change alias name
                if (!string.IsNullOrEmpty(alias_name))
                {
                    var rename_request = new RequestRename { Name = alias_name };
                    await _objectiveClient.PutAliasesNameByIdAsync(new_alias.Id, rename_request).ConfigureAwait(false);
                }

                return UploadResult.Success(new_alias);
            }
            catch (ObjectiveEcmApi.ApiException apiex) when (apiex.StatusCode == HttpStatusCode.Unauthorized)
            {
                _logger.LogWarning(apiex, apiex.ToString());
                return UploadResult.Unauthorised(apiex.Message);
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return UploadResult.Error(ex.Message);
            }
        }

        // Generate an OBR file containing all references of the document to be uploaded
        public async Task<UploadResult> CreateObrFile(string new_document_id, string output_directory, string output_filename, CancellationToken cancellation_token, ILogger logger)
        {
            if (!Directory.Exists(output_directory))
            {
                // Directory not found - create directory
                _logger.LogInformation("Creating directory '{Directory}'", output_directory);
                var result = DirectoryUtil.Create(output_directory, logger);
                if (result != FileSystemResult.Success)
                {
                    return UploadResult.Error($"Create directory '{output_directory}' failed. Result={result}");
                }
            }

            // Path.ChangeExtension swaps or adds the extension. Example: "report.docx" becomes
            // "report.obr", and "report" also becomes "report.obr".
            var obr_filepath = Path.Combine(output_directory, Path.ChangeExtension(output_filename, "obr"));

            // Create an OBR file using the BulkObjectReferences API
            _logger.LogInformation("Open file stream '{FilePath}' to write OBR contents", obr_filepath);
            // File.Create overwrites any existing file of that name. The using declaration
            // disposes the stream when the method exits, after any return below.
            using var file_stream = File.Create(obr_filepath);
            try
            {
                _logger.LogInformation("Generating OBR content for object {ObjectId}", new_document_id);
                var options = new GetBulkReferencesOptions { ObjectIds = new[] { new_document_id } };
                await _objectiveClient.GetBulkReferencesAsync(options, file_stream, cancellation_token).ConfigureAwait(false);
            }
            catch (ObjectiveEcmApi.ApiException apiex) when (apiex.StatusCode == HttpStatusCode.Unauthorized)
            {
                _logger.LogWarning(apiex, apiex.ToString());
                return UploadResult.Unauthorised("Create OBR failed. Error=" + apiex.Message);
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());

                // Set file to be deleted on close, as it is not valid
                var stream_logger = new StreamHelper(_logger);
                // The stream is marked before the return, so the disposal from the using
                // declaration removes the partly written file.
                stream_logger.SetStreamToBeDeletedOnClose(file_stream);

                return UploadResult.Error("Create OBR failed. Error=" + ex.Message);
            }

            return UploadResult.Success();
        }

        /// <summary>
        /// Starts a workflow slip with the document as its case object. Any exception, including a
        /// null NamePrefix or Workflow, is caught and returned as Error or Unauthorised.
        /// </summary>
        public async Task<UploadResult> RunWorkflow(CreateWorkflowSlipOptions create_slip_options, string document_id, CancellationToken cancellation_token)
        {
            try
            {
                _logger.LogInformation("Attempting to start workflow slip for document");

                string name;
                // A prefix starting with "NO_NAME" (case-insensitive) gives a single-space name.
                // Otherwise the name is the prefix, " Slip ", and today's local date in dd/MM/yyyy
                // form.
                if (create_slip_options.NamePrefix.StartsWith("NO_NAME", StringComparison.CurrentCultureIgnoreCase))
                {
                    name = " ";
                }
                else
                {
                    name = $"{create_slip_options.NamePrefix} Slip {System.DateTime.Now:dd/MM/yyyy}";
                }

                var request =
                    new RequestSlip
                    {
                        Comment = create_slip_options.Comment,
                        CaseObjectId = document_id,
                        Name = name,
                        OwnerId = create_slip_options.Owner?.Id,
                        WorkflowId = create_slip_options.Workflow.Id
                    };
                var response = await _objectiveClient.PostWorkflowSlipsAsync(request).ConfigureAwait(false);

                return UploadResult.Success();
            }
            catch (ObjectiveEcmApi.ApiException apiex) when (apiex.StatusCode == HttpStatusCode.Unauthorized)
            {
                _logger.LogWarning(apiex, apiex.ToString());
                return UploadResult.Unauthorised("Start workflow failed. Error=" + apiex.Message);
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return UploadResult.Error("Start workflow failed. Error=" + ex.Message);
            }
        }

        // Build a list of catalogue updates for a new document - to be applied when creating a new document (using the BatchCatalogueValues API)
        public Task<IList<RequestCatalogue>> BuildCatalogueFieldValues(string parent_id, IReadOnlyList<IReadOnlyCustomField> custom_fields)
        {
            var manager = new DocumentCatalogueFieldsManager(_logger, _catalogueRepository);
            var field_resolver = new CatalogueFieldResolver(_logger, _catalogueRepository);
            var formatter = new InheritFromParentFieldValueFormatter(_logger, _objectiveClient, parent_id)
            {
                InnerValueFormatter = new InheritFromUserFieldValueFormatter(_logger, _objectiveClient)
                {
                    InnerValueFormatter = new CatalogueFieldValueFormatter(_logger)
                }
            };
            
            return manager.BuildCatalogueUpdatesFromCustomFields(custom_fields, field_resolver, false, formatter);
        }

        // Build a list of catalogue updates for an EXISTING document (when adding a share slip) - to be applied after creating a shared document (using the SetCatalogueValues API)
        public Task<IList<RequestCatalogue>> BuildCatalogueFieldValuesForExistingDocument(string document_id, IReadOnlyList<IReadOnlyCustomField> custom_fields)
        {
            var manager = new DocumentCatalogueFieldsManager(_logger, _catalogueRepository);

            var object_catalogue_provider = new ObjectCatalogueValuesProvider(_logger, _objectiveClient, document_id);
            var field_resolver = new ExistingDocumentCatalogueFieldResolver(_logger, _catalogueRepository, object_catalogue_provider);

            var formatter = new InheritFromParentFieldValueFormatter(_logger, _objectiveClient, document_id)
            {
                InnerValueFormatter = new InheritFromUserFieldValueFormatter(_logger, _objectiveClient)
                {
                    InnerValueFormatter = new CatalogueFieldValueFormatter(_logger)
                }
            };

            return manager.BuildCatalogueUpdatesFromCustomFields(custom_fields, field_resolver, true, formatter);
        }
    }

    /// <summary>
    /// Extends field lookup so a field given without a catalogue name is matched against the
    /// catalogues already attached to one object.
    /// </summary>
    internal class ExistingDocumentCatalogueFieldResolver : CatalogueFieldResolver
    {
        private readonly ObjectCatalogueValuesProvider _objectCatalogueValuesProvider;

        public ExistingDocumentCatalogueFieldResolver(ILogger logger, CatalogueRepository catalogue_repository, ObjectCatalogueValuesProvider object_catalogue_values_provider) : base(logger, catalogue_repository)
        {
            _objectCatalogueValuesProvider = object_catalogue_values_provider;
        }

        /// <summary>
        /// An empty or null catalogue name triggers the search of the object's own catalogues. A
        /// named catalogue uses the base lookup.
        /// </summary>
        public override Task<CatalogueFieldReference> FindByName(string catalogue_name, string field_name)
        {
            if (string.IsNullOrEmpty(catalogue_name))
            {
                return FindInExistingDocumentCatalogues(field_name);
            }
            else
            {
                return base.FindByName(catalogue_name, field_name);
            }
        }

        /// <summary>
        /// Walks the object's catalogue values in the order returned, loads each catalogue
        /// definition and compares field view names case-insensitively. The first match wins. If
        /// nothing matches, it throws instead of returning null.
        /// </summary>
        private async Task<CatalogueFieldReference> FindInExistingDocumentCatalogues(string field_name)
        {
            var catalogue_values_for_document = await _objectCatalogueValuesProvider.GetCatalogueValues().ConfigureAwait(false);

            Logger.LogInformation("Resolving catalogue id for field {0}", field_name);

            foreach (var catalogue_value in catalogue_values_for_document)
            {
                var catalogue_id = catalogue_value.Catalogue.Id;
                var catalogue = await CatalogueRepository.GetCatalogueById(catalogue_id).ConfigureAwait(false);

                Logger.LogDebug("Searching fields of catalogue id " + catalogue_id);
                var field = catalogue.FieldViews.FirstOrDefault(f => string.Equals(f.Name, field_name, StringComparison.CurrentCultureIgnoreCase));
                if (field != null)
                {
                    Logger.LogInformation("Matched field to catalogue id {0}", catalogue_id);
                    return new CatalogueFieldReference(catalogue_id, field.Field.Id);
                }
            }

            throw new Exception("Unable to resolve catalogue id for field " + field_name);
        }
    }

    /// <summary>
    /// Handles values asking to copy a catalogue field from the parent container and delegates
    /// every other value to InnerValueFormatter.
    /// </summary>
    internal class InheritFromParentFieldValueFormatter : ICatalogueFieldValueFormatter
    {
        private readonly ILogger _logger;
        private readonly string _parentId;
        private readonly ObjectCatalogueValuesProvider _parentCatalogueValuesProvider;

        public InheritFromParentFieldValueFormatter(ILogger logger, EcmHttpClient objective_client, string parent_id)
        {
            _logger = logger;
            _parentId = parent_id;
            // The provider is bound to parent_id here, so every inherited value comes from that
            // one object.
            _parentCatalogueValuesProvider = new ObjectCatalogueValuesProvider(logger, objective_client, parent_id);
        }

        public ICatalogueFieldValueFormatter InnerValueFormatter { get; init; }
        public async Task<IReadOnlyList<RequestFieldValue>> FormatValue(CatalogueFieldReference catalogue_field, string input_value, string upload_field_type)
        {
            // The regex is anchored and case-insensitive but checks the untrimmed value, so
            // leading whitespace stops a match. Example: "INHERIT_FROM_FOLDER||Cat||Field" splits
            // into three parts and reads field "Field" of catalogue "Cat" from the parent. A bare
            // "INHERIT_FROM_FILE" copies the target field's own catalogue and field IDs.
            if (System.Text.RegularExpressions.Regex.IsMatch(input_value, @"^INHERIT_FROM_(FILE|FOLDER|FOLIO)", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
            {
                var split = input_value.Trim().Split(new[] { "||" }, StringSplitOptions.None);
                if (split.Length > 1)
                {
                    var catalogue_name = split[1];
                    var field_name = split[2];
                    _logger.LogInformation("Inheriting field {CatalogueId}:{FieldName} from parent {ParentId}", catalogue_name, field_name, _parentId);
                    return MapResponseFieldValue(await _parentCatalogueValuesProvider.GetCatalogueFieldValueByName(catalogue_name, field_name).ConfigureAwait(false));
                }
                else
                {
                    _logger.LogInformation("Inheriting field {CatalogueId}:{FieldId} from parent {ParentId}", catalogue_field.CatalogueId, catalogue_field.FieldId, _parentId);
                    return MapResponseFieldValue(await _parentCatalogueValuesProvider.GetCatalogueFieldValueById(catalogue_field.CatalogueId, catalogue_field.FieldId).ConfigureAwait(false));
                }
            }
            else if (InnerValueFormatter != null)
            {
                return await InnerValueFormatter.FormatValue(catalogue_field, input_value, upload_field_type).ConfigureAwait(false);
            }

            return null;
        }

        /// <summary>
        /// Each value of a possibly multi-valued response field becomes one RequestFieldValue, in
        /// the same order.
        /// </summary>
        private static IReadOnlyList<RequestFieldValue> MapResponseFieldValue(ObjectiveEcmApi.Models.Responses.ResponseFieldValue input)
        {
            return input.Values.Select(MapResponseValue).ToArray();
        }

        private static RequestFieldValue MapResponseValue(ObjectiveEcmApi.Models.Responses.ResponseValue input)
        {
            return new RequestFieldValue { Value = input.Value };
        }
    }

    /// <summary>
    /// Handles values asking to copy a catalogue field from the current user's catalogue values and
    /// delegates every other value to InnerValueFormatter.
    /// </summary>
    internal class InheritFromUserFieldValueFormatter : ICatalogueFieldValueFormatter
    {
        private readonly ILogger _logger;
        private readonly CurrentUserCatalogueValuesProvider _userCatalogueValuesProvider;

        public InheritFromUserFieldValueFormatter(ILogger logger, EcmHttpClient objective_client)
        {
            _logger = logger;
            _userCatalogueValuesProvider = new CurrentUserCatalogueValuesProvider(logger, objective_client);
        }

        public ICatalogueFieldValueFormatter InnerValueFormatter { get; init; }

        public async Task<IReadOnlyList<RequestFieldValue>> FormatValue(CatalogueFieldReference catalogue_field, string input_value, string upload_field_type)
        {
            // The prefix test is case-insensitive and uses the untrimmed value. Example:
            // "INHERIT_FROM_USER||Profile||Dept" reads field "Dept" of catalogue "Profile" from
            // the user, and a bare "INHERIT_FROM_USER" uses the target field's IDs.
            if (input_value.StartsWith("INHERIT_FROM_USER", StringComparison.CurrentCultureIgnoreCase))
            {
                var split = input_value.Trim().Split(new[] { "||"}, StringSplitOptions.None);
                if (split.Length > 1)
                {
                    var catalogue_name = split[1];
                    var field_name = split[2];
                    _logger.LogInformation("Inheriting field {CatalogueId}:{FieldName} from user", catalogue_name, field_name);
                    return MapResponseFieldValue(await _userCatalogueValuesProvider.GetCatalogueFieldValueByName(catalogue_name, field_name).ConfigureAwait(false));
                }
                else
                {
                    _logger.LogInformation("Inheriting field {CatalogueId}:{FieldId} from user", catalogue_field.CatalogueId, catalogue_field.FieldId);
                    return MapResponseFieldValue(await _userCatalogueValuesProvider.GetCatalogueFieldValueById(catalogue_field.CatalogueId, catalogue_field.FieldId).ConfigureAwait(false));
                }
            }
            else if (InnerValueFormatter != null)
            {
                return await InnerValueFormatter.FormatValue(catalogue_field, input_value, upload_field_type).ConfigureAwait(false);
            }

            return null;
        }

        /// <summary>
        /// Copies each returned value into a RequestFieldValue, keeping multi-valued fields as
        /// several entries in order.
        /// </summary>
        private static IReadOnlyList<RequestFieldValue> MapResponseFieldValue(ObjectiveEcmApi.Models.Responses.ResponseFieldValue input)
        {
            return input.Values.Select(MapResponseValue).ToArray();
        }

        private static RequestFieldValue MapResponseValue(ObjectiveEcmApi.Models.Responses.ResponseValue input)
        {
            return new RequestFieldValue { Value = input.Value };
        }
    }
}
