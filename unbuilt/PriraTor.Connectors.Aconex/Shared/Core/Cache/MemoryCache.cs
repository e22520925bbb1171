/*
 * Holds one list of items in memory along with the local time it was last set, so callers can tell
 * when it has expired or been invalidated and needs reloading.
 */
using System;
using System.Collections.Generic;

namespace PriraTor.Connectors.Shared.Core.Cache
{
    internal class MemoryCache<T> : ICacheProvider<T>, ICacheProvider
    {
        private bool _isDisposed;
        private IReadOnlyList<T> _cachedItems = Array.Empty<T>();

        public IReadOnlyList<T> Items
        {
            get => _cachedItems;
            // Setting the items, even to the same list, restarts the lifetime and clears the
            // invalidated flag.
            set
            {
                _cachedItems = value;
                LastUpdated = DateTime.Now;
                Invalidated = false;
            }
        }

        public DateTime? LastUpdated { get; private set; }

        /// <summary>
        /// Expiry does not look at Invalidated, so callers must check both. For example, items set
        /// at 10:00 with the default 20 minutes expire only after 10:20, because the comparison is
        /// strictly greater.
        /// </summary>
        public bool HasExpired
        {
            get
            {
                if (!LastUpdated.HasValue)
                {
                    return true;
                }

                var now = DateTime.Now;
                return now.Subtract(LastUpdated.Value) > CacheLifetime;
            }
        }

        public bool Invalidated { get; private set; }

        public void Invalidate() => Invalidated = true;
        
        public TimeSpan CacheLifetime { get; set; } = TimeSpan.FromMinutes(20);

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
