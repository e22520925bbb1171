/*
 * Loads workgroup objects from the ECM server and flattens each one into a Workgroup model.
 * GetById fetches one object with expanded fields and casts it to a group. Search resolves the
 * "Workgroup" type definition through TypeDefinitionRepository and runs an advanced search with
 * the caller's own metadata query and result limit, gathering hits from every page. Both paths
 * share ConvertResponseObject, which needs a type catalogue value with "Is Disabled" and "Work to
 * be Allocated" fields and throws when either is missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PriraTor.ObjectiveEcmApi;
using PriraTor.ObjectiveEcmApi.Models;
using PriraTor.ObjectiveEcmApi.Models.Responses;
using PriraTor.ObjectiveEcmApi.Models.Requests;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Exceptions;
using PriraTor.ObjectiveEcmApi.Params;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Repositories
{
    internal class WorkgroupRepository : IWorkgroupRepository
    {
        /// <summary>
        /// Name of the type definition looked up before searching, so results are limited to
        /// workgroup objects.
        /// </summary>
        private const string WORKGROUP_TYPE_NAME = "Workgroup";
        private readonly ILogger _logger;
        private readonly EcmHttpClient _client;
        private readonly TypeDefinitionRepository _typeDefinitionRepository;
        /// <summary>
        /// Shared by both lookups so that converted groups always come with catalogue field values
        /// and current-user privileges.
        /// </summary>
        private readonly string[] EXPAND_FIELDS = new[] { "fields", "fields.fieldValues.field", "security", "security.currentUserPrivileges" };

        public WorkgroupRepository(ILogger logger, EcmHttpClient client, TypeDefinitionRepository type_definition_repository)
        {
            _client = client;
            _logger = logger;
            _typeDefinitionRepository = type_definition_repository;
        }

        public async Task<Workgroup> GetById(string id)
        {
            var options = new GetResourceOptions { Expand = EXPAND_FIELDS };
            var response = await _client.GetObjectByIdAsync(id, options).ConfigureAwait(false);
            // Unlike the other repositories, responses here are cast to ResponseGroup rather than
            // to an electronic object.
            var group = response.CastTo<ResponseGroup>();
            return ConvertResponseObject(group);
        }

        public async Task<IReadOnlyList<Workgroup>> Search(string metadata_query, int max_results)
        {
            var document_type_definition = await _typeDefinitionRepository.GetDefinitionByName(WORKGROUP_TYPE_NAME).ConfigureAwait(false);
            // The metadata query and maximum result count are passed through as given. Building an
            // exact-name query, with quoting, is left to the caller.
            var search_request = await new AdvancedSearchRequestBuilder(_logger, _client)
                    .SetExpandFields(EXPAND_FIELDS)
                    .SetObjectTypes(new[] { document_type_definition })
                    .SetMetadataQuery(metadata_query)
                    .SetMaxResults(max_results)
                    .BuildAsync()
                    .ConfigureAwait(false);
            var search_results_pages = _client.AdvancedSearch(search_request, 50);
            var search_results = new List<Workgroup>();
            // Pages are read in order and their hits appended, so the list keeps the server's
            // order.
            await foreach (var search_results_page in search_results_pages.ConfigureAwait(false))
            {
                var search_results_page_objects = ConvertSearchResults(search_results_page);
                search_results.AddRange(search_results_page_objects);
            }
            return search_results;
        }

        private static IReadOnlyList<Workgroup> ConvertSearchResults(IPageResult<ResponseAdvancedSearch> search_results_page)
        {
            // A page reporting zero or negative HitCount yields an empty array without reading
            // Hits.
            if (search_results_page.Content.HitCount <= 0)
            {
                return Array.Empty<Workgroup>();
            }
            return search_results_page.Content.Hits
                    .Select(ConvertSearchHit)
                    .ToArray();
        }

        private static Workgroup ConvertSearchHit(SearchHit search_hit)
        {
            var group = search_hit.Result.CastTo<ResponseGroup>();
            return ConvertResponseObject(group);
        }

        private static Workgroup ConvertResponseObject(ResponseGroup group)
        {
            var type_catalogue_value = group.FindTypeCatalogueValue();
            if (type_catalogue_value == null)
            {
                throw new TypeCatalogueValueNotFoundException(group);
            }
            // Both fields must be present in the type catalogue or conversion throws with the
            // missing field's name. A field that is present but has no values is accepted.
            var is_disabled_field_value = type_catalogue_value.FindFieldValueByName("Is Disabled")
                ?? throw new CatalogueFieldValueNotFoundException(group, "Is Disabled");
            var work_to_be_allocated_field_value = type_catalogue_value.FindFieldValueByName("Work to be Allocated")
                ?? throw new CatalogueFieldValueNotFoundException(group, "Work to be Allocated");
            var current_user_privileges = group.Security.CastTo<ResponseSecurityDetails>()
                    .CurrentUserPrivileges.CastTo<ResponsePrivilege>();
            // IsDisabled is true only when the first value is exactly "Y". WorkToBeAllocated is
            // the first value, or null when there is none.
            return new Workgroup
            {
                Id = group.Id,
                Name = group.Name,
                IsDisabled = is_disabled_field_value.Values.FirstOrDefault()?.Value == "Y",
                WorkToBeAllocated = work_to_be_allocated_field_value.Values.FirstOrDefault()?.Value,
                CanUserSee = current_user_privileges.CanSee
            };
        }
    }
}
