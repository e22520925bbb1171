/*
 * Routes workgroup searches and id lookups through an ObjectCache, handing it a key and a delegate
 * that queries the inner workgroup repository. ClearCache resets that cache.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Caching;

#nullable enable

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Repositories
{
    internal class CachedWorkgroupRepository : IWorkgroupRepository
    {
        private readonly ObjectCache<Workgroup> _cache;
        private readonly WorkgroupRepository _repository;

        public CachedWorkgroupRepository(
            ObjectCache<Workgroup> cache,
            WorkgroupRepository repository)
        {
            _cache = cache;
            _repository = repository;
        }

        public async Task<IReadOnlyList<Workgroup>> Search(string metadata_query, int max_results)
        {
            // Both arguments are part of the key, so the same query with max_results 200 and 50
            // gives "Search_q_200" and "Search_q_50" and is cached as two separate result sets.
            var key = $"Search_{metadata_query}_{max_results}";
            var items = await _cache.GetOrCreateResultSet(key, () => _repository.Search(metadata_query, max_results))
                .ConfigureAwait(false);

            return items;
        }

        public async Task<Workgroup> GetById(string id)
        {
            var item = await _cache.GetOrCreateObject(id, () => _repository.GetById(id))
                .ConfigureAwait(false);

            return item;
        }

        public void ClearCache()
        {
            _cache.Reset();
        }
    }
}
