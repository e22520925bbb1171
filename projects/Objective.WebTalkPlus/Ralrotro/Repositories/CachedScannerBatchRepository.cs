/*
 * Puts an ObjectCache in front of the scanner batch repository: every lookup passes the cache a
 * key and a delegate that calls the inner repository. ClearCache resets the whole cache at once.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Caching;

#nullable enable

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Repositories
{
    internal class CachedScannerBatchRepository : IScannerBatchRepository
    {
        private readonly ObjectCache<ScannerBatch> _cache;
        private readonly ScannerBatchRepository _repository;

        public CachedScannerBatchRepository(
            ObjectCache<ScannerBatch> cache,
            ScannerBatchRepository repository)
        {
            _cache = cache;
            _repository = repository;
        }

        public async Task<IReadOnlyList<ScannerBatch>> FindByName(string name)
        {
            // Name lookups get a "FindByName_" prefix, for example "Batch1" becomes
            // "FindByName_Batch1", while GetById below uses the id itself as its key.
            var key = $"FindByName_{name}";
            var items = await _cache.GetOrCreateResultSet(key, () => _repository.FindByName(name))
                .ConfigureAwait(false);

            return items;
        }

        public async Task<ScannerBatch> GetById(string id)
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
