/*
 * Keeps named caches of different item types in one dictionary and lets callers read, replace,
 * invalidate and remove them by key. A cache must be registered with Add first, otherwise
 * GetItems, SetItems, Invalidate and Remove throw KeyNotFoundException.
 */
using System.Collections.Generic;

namespace PriraTor.Connectors.Shared.Core.Cache
{
	internal class CacheManager
	{
		private Dictionary<string, ICacheProvider> _caches = new();

		public IReadOnlyList<T> GetItems<T>(string key)
		{
			if (Contains(key))
				return ((ICacheProvider<T>)_caches[key]).Items; // Don't want to return T[]
			throw new KeyNotFoundException("Cache does not exist: " + key);
		}

		public void SetItems<T>(string key, IReadOnlyList<T> items)
		{
			if (Contains(key))
				((ICacheProvider<T>)_caches[key]).Items = items;
			else
				throw new KeyNotFoundException("Cache does not exist: " + key);
		}

		public void Add<T>(string key, ICacheProvider<T> cache)
		{
			// Dictionary.Add throws on a duplicate key, so each name can be registered only once.
			_caches.Add(key, cache);
		}

		public bool Contains(string key)
		{
			return _caches.ContainsKey(key);
		}

		public ICacheProvider<T> GetCache<T>(string key)
		{
			// There is no Contains check here, so a missing key raises the dictionary's own
			// KeyNotFoundException.
			return (ICacheProvider<T>)_caches[key];
		}

		public void Invalidate(string key)
		{
			if (Contains(key))
				_caches[key].Invalidate();
			else
				throw new KeyNotFoundException("Cache does not exist: " + key);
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
			// Drops the registrations without invalidating or disposing the caches.
			_caches.Clear();
		}

		public void Remove(string key)
		{
			if (Contains(key))
				_caches.Remove(key);
			else
				throw new KeyNotFoundException("Cache does not exist: " + key);
		}
	}
}
