/*
 * Holds an in-memory list of items with the time it was last filled. Callers can tell whether it
 * has passed its lifetime or was explicitly invalidated.
 */
using System;
using System.Collections.Generic;

namespace PriraTor.Connectors.Shared.Core.Cache
{
	class MemoryCache<T> : ICacheProvider<T>
	{
		private IReadOnlyList<T> _cachedItems = new T[0];
		private bool _isDisposed;

		public IReadOnlyList<T> Items
		{
			get => _cachedItems;
			// Storing new items restarts the lifetime and clears any invalidation.
			set
			{
				_cachedItems = value;
				LastUpdated = DateTime.Now;
				Invalidated = false;
			}
		}

		public DateTime? LastUpdated { get; private set; }

		public TimeSpan CacheLifetime { get; set; } = TimeSpan.FromMinutes(20);

		public bool HasExpired
		{
			get
			{
				// A cache that was never filled counts as expired.
				if(!LastUpdated.HasValue)
					return true;

				var currentTime = DateTime.Now;

				var timeSinceRefresh = currentTime.Subtract(LastUpdated.Value);

				return timeSinceRefresh > CacheLifetime;
			}
		}

		public bool Invalidated { get; private set; }

		public void Invalidate()
		{
			Invalidated = true;
		}

		public void Dispose()
		{
			if(!_isDisposed)
			{
				_cachedItems = null;
				_isDisposed = true;
			}
		}
	}
}
