/*
 * Keeps named caches in one dictionary and passes reads, writes and invalidation to them by key. A
 * cache must first be registered with Add. GetItems, SetItems, Invalidate and Remove throw
 * KeyNotFoundException for an unknown key.
 */
using System.Collections.Generic;

namespace PriraTor.Connectors.Shared.Core.Cache
{
	class CacheManager
	{
		private Dictionary<string, ICacheProvider> _caches = new Dictionary<string, ICacheProvider>();

		public IReadOnlyList<T> GetItems<T>(string key)
		{
			if(Contains(key))
			{
				// The cast throws InvalidCastException when T differs from the item type the cache
				// was added with.
				var cache = (ICacheProvider<T>)_caches[key];

				return cache.Items;
			}

			throw new KeyNotFoundException("Cache does not exist: " + key);
		}

		public void SetItems<T>(string key, IReadOnlyList<T> items)
		{
			if(Contains(key))
			{
				var cache = (ICacheProvider<T>)_caches[key];

				cache.Items = items;

				return;
			}

			throw new KeyNotFoundException("Cache does not exist: " + key);
		}

		public void Add<T>(string key, ICacheProvider<T> cache)
		{
			// Adding a key that is already registered makes the dictionary throw
			// ArgumentException.
			_caches.Add(key, cache);
		}

		public bool Contains(string key)
		{
			return _caches.ContainsKey(key);
		}

		public ICacheProvider<T> GetCache<T>(string key)
		{
			// There is no existence check here, so an unknown key throws the dictionary's own
			// KeyNotFoundException, without the key name.
			return (ICacheProvider<T>)_caches[key];
		}

		public void Invalidate(string key)
		{
			if(Contains(key))
			{
				_caches[key].Invalidate();

				return;
			}

			throw new KeyNotFoundException("Cache does not exist: " + key);
		}

		public void InvalidateAll()
		{
			foreach(var cache in _caches.Values)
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
			if(Contains(key))
			{
				_caches.Remove(key);

				return;
			}

			throw new KeyNotFoundException("Cache does not exist: " + key);
		}
	}
}
