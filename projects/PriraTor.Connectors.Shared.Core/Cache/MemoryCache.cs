/*
 * Holds an in-memory item list with the time it was last set. Setting Items stamps that time and
 * clears the invalidated flag, and HasExpired compares the list's age with CacheLifetime, which
 * defaults to twenty minutes.
 */
using System;
using System.Collections.Generic;

namespace PriraTor.Connectors.Shared.Core.Cache
{
	internal class MemoryCache<T> : ICacheProvider<T>
	{
		private IReadOnlyList<T> _cachedItems = Array.Empty<T>();
		private bool _isDisposed;

		public IReadOnlyList<T> Items
		{
			get => _cachedItems;
			set
			{
				_cachedItems = value;
				LastUpdated = DateTime.Now;
				this.Invalidated = false;
			}
		}

		public DateTime? LastUpdated { get; private set; }

		public bool HasExpired
		{
			get
			{
				// A cache whose items were never set has no timestamp and counts as expired.
				if (!this.LastUpdated.HasValue)
					return true;

				var now = DateTime.Now;
				// The comparison is strictly greater, so items set at 10:00 are still fresh at
				// exactly 10:20.
				return now.Subtract(LastUpdated.Value) > this.CacheLifetime;
			}
		}

		public TimeSpan CacheLifetime { get; set; } = TimeSpan.FromMinutes(20);

		public bool Invalidated { get; private set; }

		public void Invalidate()
		{
			this.Invalidated = true;
		}

		public void Dispose()
		{
			if (!_isDisposed)
			{
				_cachedItems = null;
				_isDisposed = true;
			}
		}
	}
}
