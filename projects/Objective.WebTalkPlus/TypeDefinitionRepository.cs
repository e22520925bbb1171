/*
 * Caches type definitions by id and by name, using one case-insensitive comparer so lookups ignore
 * letter case. A lookup by id that misses fetches that single definition and stores it. A lookup
 * by name that misses pages through every definition, stores each one and checks again. A name
 * still absent after that returns null, and nothing records the miss, so each later request for it
 * lists everything again.
 */
using PriraTor.ObjectiveEcmApi;
using PriraTor.ObjectiveEcmApi.Models.Responses;
using PriraTor.ObjectiveEcmApi.Params;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus
{
    public class TypeDefinitionNotFound : Exception
    {
        public TypeDefinitionNotFound(string name)
            : base($"Could not find type definition '{name}'")
        {
        }
    }

    /// <summary>
    /// In memory version of loading and query type definitions
    /// </summary>
    class TypeDefinitionRepository
    {
        /// <summary>
        /// Number of definitions requested per page when listing them all.
        /// </summary>
        const int PAGE_SIZE = 50;
        private readonly EcmHttpClient _client;
        /// <summary>
        /// One comparer shared by both maps, so 'Folder' and 'folder' resolve to the same entry.
        /// </summary>
        private readonly StringComparer _stringComparer;
        private readonly Dictionary<string, ResponseObjectType> _idMap;
        private readonly Dictionary<string, ResponseObjectType> _nameMap;

        public TypeDefinitionRepository(EcmHttpClient client)
        {
            this._client = client;
            _stringComparer = StringComparer.CurrentCultureIgnoreCase;
            _idMap = new(_stringComparer);
            _nameMap = new(_stringComparer);
        }

        /// <summary>
        /// Indexer assignment overwrites existing entries. If two definitions share a name, the one
        /// stored last stays in the name map.
        /// </summary>
        private void AddOrUpdate(ResponseObjectType catalogue)
        {
            _idMap[catalogue.Id] = catalogue;
            _nameMap[catalogue.Name] = catalogue;
        }

        public async Task<ResponseObjectType> GetDefinitionById(string id)
        {
            if (_idMap.ContainsKey(id))
            {
                return _idMap[id];
            }

            // On a cache miss, a single definition is fetched and added to both maps.
            var catalogue = await _client.GetTypeDefinition(id, new GetDefinitionOptions())
                .ConfigureAwait(false);

            AddOrUpdate(catalogue);

            return catalogue;
        }

        public async Task<ResponseObjectType> GetDefinitionByName(string name)
        {
            // Turns the null result of the lookup below into an exception.
            return await GetDefinitionByNameOrNull(name).ConfigureAwait(false)
                ?? throw new Exception($"Could not find type definition by name '{name}'");
        }

        public async Task<ResponseObjectType> GetDefinitionByNameOrNull(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                // Thrown for an empty string as well as for null.
                throw new ArgumentNullException(nameof(name));
            }

            if (_nameMap.ContainsKey(name))
            {
                return _nameMap[name];
            }

            // load all definitions, then look for the name match again
            await foreach (var page in _client.ListTypeDefinitions(new(), PAGE_SIZE).ConfigureAwait(false))
            {
                foreach (var catalogue in page.Content)
                {
                    AddOrUpdate(catalogue);
                }
            }

            // Checked again because the listing above may have added the name.
            if (_nameMap.ContainsKey(name))
            {
                return _nameMap[name];
            }
            else
            {
                return null;
            }
        }
    }
}
