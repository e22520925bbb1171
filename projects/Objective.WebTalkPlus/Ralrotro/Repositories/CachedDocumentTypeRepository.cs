/*
 * Wraps the plain document type repository in an ObjectCache, so each lookup goes to the cache
 * with a key and a delegate that queries the inner repository. ClearCache empties the cache
 * through Reset.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Caching;

#nullable enable

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Repositories
{
    internal class CachedDocumentTypeRepository : IDocumentTypeRepository
    {
        private readonly ObjectCache<DocumentType> _cache;
        private readonly DocumentTypeRepository _repository;

        public CachedDocumentTypeRepository(
            ObjectCache<DocumentType> cache,
            DocumentTypeRepository repository)
        {
            _cache = cache;
            _repository = repository;
        }

        public async Task<IReadOnlyList<DocumentType>> FindByName(string name)
        {
            // The prefix keeps name lookups under their own keys, so the name "Invoice" becomes
            // "FindByName_Invoice", while GetById uses the bare id as its key.
            var key = $"FindByName_{name}";
            var items = await _cache.GetOrCreateResultSet(key, () => _repository.FindByName(name))
                .ConfigureAwait(false);

            return items;
        }

        public async Task<DocumentType> GetById(string id)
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
