/*
 * Read-through cache over an in-memory storage model that rewrites its whole file after each
 * change. A failed write is only logged, so callers still get the fresh value.
 */
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Caching
{
    /// <summary>Objects and result sets kept in memory and saved to their cache file on each addition.</summary>
    internal class ObjectCache<T>
    {
        private readonly ILogger _logger;
        private readonly ObjectCacheFile<T> _file;
        private readonly ObjectCacheStorageModel<T> _model;

        public ObjectCache(ILogger logger, ObjectCacheFile<T> file, ObjectCacheStorageModel<T> storage_model)
        {
            _logger = logger;
            _file = file;
            _model = storage_model;
        }

        /// <summary>
        /// On a miss the factory runs, its result (null included) is stored and the file rewritten;
        /// a factory exception propagates and nothing is stored.
        /// </summary>
        public async Task<T> GetOrCreateObject(string id, Func<Task<T>> factory)
        {
            if (_model.Objects.TryGetValue(id, out var item))
                return item;
            item = await factory().ConfigureAwait(false);
            _model.Objects[id] = item;
            Save();
            return item;
        }

        public async Task<IReadOnlyList<T>> GetOrCreateResultSet(string key, Func<Task<IReadOnlyList<T>>> factory)
        {
            if (_model.ResultSets.TryGetValue(key, out var items))
                return items;
            items = await factory().ConfigureAwait(false);
            _model.ResultSets[key] = items;
            Save();
            return items;
        }

        /// <summary>
        /// Empties both maps and rewrites the file, keeping its connection info and expiration
        /// time.
        /// </summary>
        public void Reset()
        {
            _model.Objects.Clear();
            _model.ResultSets.Clear();
            Save();
        }

        /// <summary>
        /// Errors are logged, not thrown, so a cache file problem never fails a lookup.
        /// </summary>
        private void Save()
        {
            try
            {
                _file.Save(_model);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Save cache file failed");
            }
        }
    }
}
