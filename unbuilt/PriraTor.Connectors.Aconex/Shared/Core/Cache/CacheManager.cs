/*
 * Keeps named caches in a dictionary of non-generic providers and casts back to the typed provider
 * when items are read or written. Each key must therefore be used with the item type it was added
 * with, or the cast throws InvalidCastException. Get, set, invalidate and remove by a missing key
 * throw KeyNotFoundException rather than returning empty.
 */
using System.Collections.Generic;

namespace PriraTor.Connectors.Shared.Core.Cache
{
    internal class CacheManager
    {
        private Dictionary<string, ICacheProvider> _caches = new Dictionary<string, ICacheProvider>();

        public IReadOnlyList<T> GetItems<T>(string key)
        {
            if (Contains(key))
            {
                var cacheProvider = (ICacheProvider<T>)_caches[key];
                return cacheProvider.Items;
            }

            throw new KeyNotFoundException($"Cache does not exist: {key}");
        }

        public void SetItems<T>(string key, IReadOnlyList<T> items)
        {
            if (Contains(key))
            {
                var cacheProvider = (ICacheProvider<T>)_caches[key];
                cacheProvider.Items = items;
                return;
            }

            throw new KeyNotFoundException($"Cache does not exist: {key}");
        }
        
        /// <summary>
        /// The provider must implement both interfaces or the cast throws, and a key that is
        /// already present makes Dictionary.Add throw.
        /// </summary>
        public void Add<T>(string key, ICacheProvider<T> cache) => _caches.Add(key, (ICacheProvider)cache);
        public bool Contains(string key) => _caches.ContainsKey(key);
        /// <summary>
        /// Unlike GetItems, this has no Contains check, so a missing key throws from the dictionary
        /// indexer.
        /// </summary>
        public ICacheProvider<T> GetCache<T>(string key) => (ICacheProvider<T>)_caches[key];
        
        public void Invalidate(string key)
        {
            if (Contains(key))
            {
                _caches[key].Invalidate();
                return;
            }

            throw new KeyNotFoundException($"Cache does not exist: {key}");
        }

        public void InvalidateAll()
        {
            foreach (var c in _caches.Values)
            {
                c.Invalidate();
            }
        }
        /// <summary>
        /// Removes every provider without invalidating or disposing it.
        /// </summary>
        public void Clear() => _caches.Clear();

        public void Remove(string key)
        {
            if (Contains(key))
            {
                _caches.Remove(key);
                return;
            }

            throw new KeyNotFoundException($"Cache does not exist: {key}");
        }
    }
}
