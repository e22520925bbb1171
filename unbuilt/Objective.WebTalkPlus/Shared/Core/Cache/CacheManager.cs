/*
 * Keeps named cache providers of any item type in one dictionary, keyed by exact case-sensitive
 * string, and routes item reads, writes and invalidation to them. Looking up a missing key throws
 * KeyNotFoundException. Reading or writing with a T other than the registered one throws
 * InvalidCastException.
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
                return ((ICacheProvider<T>)_caches[key]).Items;
            }

            throw new KeyNotFoundException("Cache does not exist: " + key);
        }

        public void SetItems<T>(string key, IReadOnlyList<T> items)
        {
            if (Contains(key))
            {
                ((ICacheProvider<T>)_caches[key]).Items = items;
            }
            else
            {
                throw new KeyNotFoundException("Cache does not exist: " + key);
            }
        }

        public void Add<T>(string key, ICacheProvider<T> cache)
        {
            // The provider must also implement the non-generic ICacheProvider or the cast throws,
            // and a key already present makes Add throw.
            _caches.Add(key, (ICacheProvider)cache);
        }

        public bool Contains(string key)
        {
            return _caches.ContainsKey(key);
        }

        public ICacheProvider<T> GetCache<T>(string key)
        {
            return (ICacheProvider<T>)_caches[key];
        }

        public void Invalidate(string key)
        {
            if (Contains(key))
            {
                // Only marks the provider invalid; it stays registered under its key.
                _caches[key].Invalidate();
            }
            else
            {
                throw new KeyNotFoundException("Cache does not exist: " + key);
            }
        }

        public void InvalidateAll()
        {
            foreach (var cache in _caches.Values)
            {
                cache.Invalidate();
            }
        }

        public void Clear()
        {
            _caches.Clear();
        }

        public void Remove(string key)
        {
            if (Contains(key))
            {
                // Drops the provider without calling Dispose on it.
                _caches.Remove(key);
            }
            else
            {
                throw new KeyNotFoundException("Cache does not exist: " + key);
            }
        }
    }
}
