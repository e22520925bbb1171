using System.Collections.Generic;

namespace PriraTor.Connectors.Sdk.Cache;

/// <summary>The cached lists of a session, by name.</summary>
public class CacheManager
{
    readonly Dictionary<string, object> _caches = new Dictionary<string, object>();

    public bool Contains(string key)
    {
        lock (_caches)
        {
            return _caches.ContainsKey(key);
        }
    }

    /// <summary>Adds or replaces the cache of that name.</summary>
    public void Add<T>(string key, MemoryCache<T> cache)
    {
        lock (_caches)
        {
            _caches[key] = cache;
        }
    }

    /// <summary>The items of the named cache; KeyNotFoundException when there is none.</summary>
    public List<T> GetItems<T>(string key)
    {
        MemoryCache<T> cache;
        lock (_caches)
        {
            cache = (MemoryCache<T>)_caches[key];
        }
        return cache.GetItems();
    }

    public void Clear()
    {
        lock (_caches)
        {
            _caches.Clear();
        }
    }
}
