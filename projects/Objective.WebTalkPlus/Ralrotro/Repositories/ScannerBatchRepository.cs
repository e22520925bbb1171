/*
 * Loads scanner batch objects from the ECM server, either by id or by exact name, and flattens
 * each one into a ScannerBatch model. Both paths request the same expanded fields and share
 * ConvertResponseObject. FindByName resolves the "Scanner Batch" type definition through
 * TypeDefinitionRepository, then runs an advanced search limited to that type and an exact name
 * match, collecting hits from every page. Conversion requires a type catalogue value and four
 * named catalogue fields and throws if any is missing. The catalogue values are then mapped,
 * including two different list encodings for document types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PriraTor.ObjectiveEcmApi;
using PriraTor.ObjectiveEcmApi.Models;
using PriraTor.ObjectiveEcmApi.Models.Requests;
using PriraTor.ObjectiveEcmApi.Models.Responses;
using PriraTor.ObjectiveEcmApi.Params;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Exceptions;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Repositories
{
    internal class ScannerBatchRepository : IScannerBatchRepository
    {
        /// <summary>
        /// Name of the type definition looked up before searching, so the search only returns
        /// scanner batch objects.
        /// </summary>
        private const string SCANNER_BATCH_TYPE_NAME = "Scanner Batch";
        private readonly ILogger _logger;
        private readonly EcmHttpClient _client;
        private readonly TypeDefinitionRepository _typeDefinitionRepository;
        /// <summary>
        /// Shared by GetById and FindByName; it requests the catalogue field values and
        /// security.currentUserPrivileges that ConvertResponseObject needs.
        /// </summary>
        private readonly string[] EXPAND_FIELDS = new[] { "fields", "fields.fieldValues.field", "security", "security.currentUserPrivileges" };

        public ScannerBatchRepository(ILogger logger, EcmHttpClient client, TypeDefinitionRepository type_definition_repository)
        {
            _logger = logger;
            _client = client;
            _typeDefinitionRepository = type_definition_repository;
        }

        public async Task<ScannerBatch> GetById(string id)
        {
            var options = new GetResourceOptions { Expand = EXPAND_FIELDS };
            var response = await _client.GetObjectByIdAsync(id, options).ConfigureAwait(false);
            var electronic_object = response.CastTo<ResponseElectronicObject>();
            return ConvertResponseObject(electronic_object);
        }

        public async Task<IReadOnlyList<ScannerBatch>> FindByName(string name)
        {
            // The result is the scanner batch definition, despite the variable's name.
            var document_type_definition = await _typeDefinitionRepository.GetDefinitionByName(SCANNER_BATCH_TYPE_NAME).ConfigureAwait(false);
            // The name is quoted into the metadata query, e.g. "Mailroom" becomes name "is
            // exactly" "Mailroom". At most two results are requested, which is enough to tell a
            // unique match from several.
            var search_request = await new AdvancedSearchRequestBuilder(_logger, _client)
                    .SetExpandFields(EXPAND_FIELDS)
                    .SetObjectTypes(new[] { document_type_definition })
                    .SetMetadataQuery("name \"is exactly\" \"" + name + "\"")
                    .SetMaxResults(2)
                    .BuildAsync()
                    .ConfigureAwait(false);
            var search_results_pages = _client.AdvancedSearch(search_request, 50);
            var search_results = new List<ScannerBatch>();
            // Pages are read in order and their hits appended, so the list keeps the server's
            // order.
            await foreach (var search_results_page in search_results_pages.ConfigureAwait(false))
            {
                var search_results_page_objects = ConvertSearchResults(search_results_page);
                search_results.AddRange(search_results_page_objects);
            }
            return search_results;
        }

        private static IReadOnlyList<ScannerBatch> ConvertSearchResults(IPageResult<ResponseAdvancedSearch> search_results_page)
        {
            // A page reporting no hits yields an empty array without reading Hits.
            if (search_results_page.Content.HitCount <= 0)
            {
                return Array.Empty<ScannerBatch>();
            }
            return search_results_page.Content.Hits
                    .Select(ConvertSearchHit)
                    .ToArray();
        }

        private static ScannerBatch ConvertSearchHit(SearchHit search_hit)
        {
            var electronic_object = search_hit.Result.CastTo<ResponseElectronicObject>();
            return ConvertResponseObject(electronic_object);
        }

        private static ScannerBatch ConvertResponseObject(ResponseElectronicObject electronic_object)
        {
            var type_catalogue_value = electronic_object.FindTypeCatalogueValue();
            if (type_catalogue_value == null)
            {
                throw new TypeCatalogueValueNotFoundException(electronic_object);
            }
            // Each of the four fields must exist in the type catalogue or conversion throws with
            // the missing field's name; empty value lists are allowed.
            var is_disabled_field_value = type_catalogue_value.FindFieldValueByName("Is Disabled")
                ?? throw new CatalogueFieldValueNotFoundException(electronic_object, "Is Disabled");
            var managed_by_field_value = type_catalogue_value.FindFieldValueByName("Managed By")
                ?? throw new CatalogueFieldValueNotFoundException(electronic_object, "Managed By");
            var document_types_field_value = type_catalogue_value.FindFieldValueByName("Document Types")
                ?? throw new CatalogueFieldValueNotFoundException(electronic_object, "Document Types");
            var additional_document_types_field_value = type_catalogue_value.FindFieldValueByName("Additional Document Types")
                ?? throw new CatalogueFieldValueNotFoundException(electronic_object, "Additional Document Types");
            var current_user_privileges = electronic_object.Security.CastTo<ResponseSecurityDetails>()
                    .CurrentUserPrivileges.CastTo<ResponsePrivilege>();
            // DocumentTypes takes every value of its field, while AdditionalDocTypes splits only
            // the first value on commas and drops empty entries, e.g. "A,,B" gives ["A","B"].
            // Entries are not trimmed, so "A, B" gives ["A"," B"]. With no value the result is an
            // empty array, and IsDisabled is true only for exactly "Y".
            return new ScannerBatch
            {
                Id = electronic_object.Id,
                Name = electronic_object.Name,
                IsDisabled = is_disabled_field_value.Values.FirstOrDefault()?.Value == "Y",
                ManagedBy = managed_by_field_value.Values.FirstOrDefault()?.Value,
                DocumentTypes = document_types_field_value.Values.Select(v => v.Value).ToArray(),
                AdditionalDocTypes = additional_document_types_field_value.Values.FirstOrDefault()?.Value?.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                    ?? Array.Empty<string>(),
                CanUserSee = current_user_privileges.CanSee
            };
        }
    }
}
