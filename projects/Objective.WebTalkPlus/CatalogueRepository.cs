using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PriraTor.ObjectiveEcmApi;
using PriraTor.ObjectiveEcmApi.Models.Responses;
using PriraTor.ObjectiveEcmApi.Params;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus
{
    /// <summary>
    /// Represents an abstraction over web api requests for catalogues
    /// </summary>
    /// <remarks>Avoid method naming conflicts with actual API methods as we use the "new" keyword</remarks>
    interface IGetCatalogue
    {
        /// <summary>
        /// Gets a catalogue by its id
        /// </summary>
        /// <param name="id">The catalogue id</param>
        /// <returns>The catalogue</returns>
        Task<ResponseCatalogue> GetCatalogueById(string id);

        /// <summary>
        /// Gets a catalogue by its name
        /// </summary>
        /// <param name="name">The catalogue name</param>
        /// <returns>The catalogue</returns>
        Task<ResponseCatalogue> GetCatalogueByName(string name);
    }
    
    /// <summary>
    /// Caches catalogues for the lifetime of the instance, with no expiry; id and name lookups both
    /// ignore case under the current culture.
    /// </summary>
    internal class CatalogueRepository : IGetCatalogue
    {
        private readonly EcmHttpClient _client;
        private readonly StringComparer _stringComparer;
        private readonly Dictionary<string, ResponseCatalogue> _idMap;
        private readonly Dictionary<string, ResponseCatalogue> _nameMap;

        public CatalogueRepository(EcmHttpClient client)
        {
            _client = client;
            _stringComparer = StringComparer.CurrentCultureIgnoreCase;
            _idMap = new Dictionary<string, ResponseCatalogue>(_stringComparer);
            _nameMap = new Dictionary<string, ResponseCatalogue>(_stringComparer);
        }

        private void AddOrUpdate(ResponseCatalogue catalogue)
        {
            // Dictionary.Add throws if the id or name is already cached, for example when a
            // catalogue was first loaded by id and is then matched by a name differing only in
            // case. If the name map throws, the id entry has already been added.
            _idMap.Add(catalogue.Id, catalogue);
            _nameMap.Add(catalogue.Name, catalogue);
        }

        /// <remarks>This will first try the local cache before issuing an ECM query</remarks>
        public async Task<ResponseCatalogue> GetCatalogueById(string id)
        {
            // An id found in the cache skips the server call, and failures are not cached.
            if (_idMap.ContainsKey(id))
            {
                return _idMap[id];
            }

            var catalogue = await _client.GetCatalogue(id, new GetCatalogueOptions { Expand = new []{ "FieldViews" }}).ConfigureAwait(false);
            AddOrUpdate(catalogue);
            return catalogue;
        }

        /// <remarks>
        /// This will first try the local cache before issuing an ECM query for all catalogues.
        /// We cannot do an exact catalogue name match because of "Enterprise Search", unfortunately.
        /// </remarks>
        public async Task<ResponseCatalogue> GetCatalogueByName(string name)
        {
            // The name must be non-empty before the map lookup, because a null key would make the
            // dictionary throw.
            if (string.IsNullOrEmpty(name))
                throw new ArgumentNullException(nameof(name));

            if (_nameMap.ContainsKey(name))
            {
                return _nameMap[name];
            }

            // The server filter by name may return several catalogues, so an exact match ignoring
            // case is picked below.
            List<ResponseCatalogue> catalogues = await _client.ListCatalogues(new ListCataloguesOptions { Name = name, Expand = new[] { "FieldViews" } }).ConfigureAwait(false);

            foreach (var cat in catalogues)
            {
                if (_stringComparer.Equals(cat.Name, name))
                {
                    AddOrUpdate(cat);
                    return cat;
                }
            }

            // Thrown when no returned catalogue matches exactly, even if the server returned
            // partial matches.
            throw new Exception($"Could not find catalogue by name '{name}'");
        }
    }
}
