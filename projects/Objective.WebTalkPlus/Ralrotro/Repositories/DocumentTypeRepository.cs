/*
 * Loads document type objects from the ECM server, either by id or by exact name, and flattens
 * each one into a DocumentType model. Both paths ask for the same expanded fields, so every
 * response carries catalogue field values and the current user's privileges, and both use
 * ConvertResponseObject. FindByName first resolves the "Document Type" type definition through
 * TypeDefinitionRepository. It then builds an advanced search limited to that type and an exact
 * name match, and gathers hits from every returned page. Conversion throws if the type catalogue
 * value, or any of the five catalogue fields it reads, is absent.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PriraTor.ObjectiveEcmApi;
using PriraTor.ObjectiveEcmApi.Models;
using PriraTor.ObjectiveEcmApi.Models.Requests;
using PriraTor.ObjectiveEcmApi.Models.Responses;
using PriraTor.ObjectiveEcmApi.Params;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Exceptions;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Repositories
{
    internal class DocumentTypeRepository : IDocumentTypeRepository
    {
        /// <summary>
        /// Name of the type definition looked up before searching, so the search is limited to
        /// document type objects.
        /// </summary>
        private const string DOCUMENT_TYPE_TYPE_NAME = "Document Type";
        private readonly ILogger _logger;
        private readonly EcmHttpClient _client;
        private readonly TypeDefinitionRepository _typeDefinitionRepository;
        /// <summary>
        /// Shared by GetById and FindByName; it requests the field values and
        /// security.currentUserPrivileges that ConvertResponseObject reads.
        /// </summary>
        private readonly string[] EXPAND_FIELDS = new[] { "fields", "fields.fieldValues.field", "security", "security.currentUserPrivileges" };

        public DocumentTypeRepository(ILogger logger, EcmHttpClient client, TypeDefinitionRepository type_definition_repository)
        {
            _logger = logger;
            _client = client;
            _typeDefinitionRepository = type_definition_repository;
        }

        public async Task<DocumentType> GetById(string id)
        {
            var options = new GetResourceOptions { Expand = EXPAND_FIELDS };
            // The response is cast to an electronic object before conversion, so an id of another
            // kind of object goes through the same conversion path.
            var response = await _client.GetObjectByIdAsync(id, options).ConfigureAwait(false);
            var electronic_object = response.CastTo<ResponseElectronicObject>();
            return ConvertResponseObject(electronic_object);
        }

        public async Task<IReadOnlyList<DocumentType>> FindByName(string name)
        {
            var document_type_definition = await _typeDefinitionRepository.GetDefinitionByName(DOCUMENT_TYPE_TYPE_NAME).ConfigureAwait(false);
            // The name is placed inside quotes in the metadata query, e.g. "Invoice" becomes name
            // "is exactly" "Invoice". At most two results are requested, which is enough to tell
            // no match, one match and several matches apart.
            var search_request = await new AdvancedSearchRequestBuilder(_logger, _client)
                    .SetExpandFields(EXPAND_FIELDS)
                    .SetObjectTypes(new[] { document_type_definition })
                    .SetMetadataQuery("name \"is exactly\" \"" + name + "\"")
                    .SetMaxResults(2)
                    .BuildAsync()
                    .ConfigureAwait(false);
            var search_results_pages = _client.AdvancedSearch(search_request, 50);
            var search_results = new List<DocumentType>();
            // Pages are read in order and their converted hits are appended, so the result keeps
            // the server's hit order.
            await foreach (var search_results_page in search_results_pages.ConfigureAwait(false))
            {
                var search_results_page_objects = ConvertSearchResults(search_results_page);
                search_results.AddRange(search_results_page_objects);
            }
            return search_results;
        }

        private static IReadOnlyList<DocumentType> ConvertSearchResults(IPageResult<ResponseAdvancedSearch> search_results_page)
        {
            // A page reporting zero or negative HitCount yields nothing, without reading Hits.
            if (search_results_page.Content.HitCount <= 0)
            {
                return Array.Empty<DocumentType>();
            }
            return search_results_page.Content.Hits
                    .Select(ConvertSearchHit)
                    .ToArray();
        }

        private static DocumentType ConvertSearchHit(SearchHit search_hit)
        {
            var electronic_object = search_hit.Result.CastTo<ResponseElectronicObject>();
            return ConvertResponseObject(electronic_object);
        }

        private static DocumentType ConvertResponseObject(ResponseElectronicObject electronic_object)
        {
            var type_catalogue_value = electronic_object.FindTypeCatalogueValue();
            if (type_catalogue_value == null)
            {
                throw new TypeCatalogueValueNotFoundException(electronic_object);
            }
            // Each required field is looked up by its exact catalogue name. A missing field throws
            // with that name, but a present field with no values is allowed.
            var default_file_sub_folder_field_value = type_catalogue_value.FindFieldValueByName("Default File Sub-Folder")
                ?? throw new CatalogueFieldValueNotFoundException(electronic_object, "Default File Sub-Folder");
            var default_file_type_field_value = type_catalogue_value.FindFieldValueByName("Default File Type")
                ?? throw new CatalogueFieldValueNotFoundException(electronic_object, "Default File Type");
            var is_disabled_field_value = type_catalogue_value.FindFieldValueByName("Is Disabled")
                ?? throw new CatalogueFieldValueNotFoundException(electronic_object, "Is Disabled");
            var managed_by_field_value = type_catalogue_value.FindFieldValueByName("Managed By")
                ?? throw new CatalogueFieldValueNotFoundException(electronic_object, "Managed By");
            var naming_format_field_value = type_catalogue_value.FindFieldValueByName("Naming Format")
                ?? throw new CatalogueFieldValueNotFoundException(electronic_object, "Naming Format");
            // The privileges come from the expanded security section; CanUserSee below is copied
            // from them.
            var current_user_privileges = electronic_object.Security.CastTo<ResponseSecurityDetails>()
                    .CurrentUserPrivileges.CastTo<ResponsePrivilege>();
            // Each string property takes the field's first value, or null when the field has none.
            // IsDisabled is true only for exactly "Y", so "N", "y" or no value all give false.
            return new DocumentType
            {
                Id = electronic_object.Id,
                Name = electronic_object.Name,
                DefaultFileSubFolder = default_file_sub_folder_field_value.Values.FirstOrDefault()?.Value,
                DefaultFileType = default_file_type_field_value.Values.FirstOrDefault()?.Value,
                IsDisabled = is_disabled_field_value.Values.FirstOrDefault()?.Value == "Y",
                ManagedBy = managed_by_field_value.Values.FirstOrDefault()?.Value,
                NamingFormat = naming_format_field_value.Values.FirstOrDefault()?.Value,
                CanUserSee = current_user_privileges.CanSee
            };
        }
    }
}
