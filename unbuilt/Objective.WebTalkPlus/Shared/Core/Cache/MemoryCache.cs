using System;
using System.Collections.Generic;

namespace PriraTor.Connectors.Shared.Core.Cache
{
    /// <summary>
    /// Represents a memory cache holding a list of items which expires after a time span
    /// </summary>
    /// <typeparam name="T">The type of item to cache</typeparam>
    internal class MemoryCache<T> : ICacheProvider<T>, ICacheProvider
    {
        /// <summary>
        /// Starts empty but with LastUpdated null, so a new cache reports HasExpired.
        /// </summary>
        private IReadOnlyList<T> _cachedItems = Array.Empty<T>();
        private bool _isDisposed;

        /// <summary>
        /// Gets or sets an optional lifetime of cached items e.g. cache expires after time
        /// </summary>
        public TimeSpan CacheLifetime { get; set; } = TimeSpan.FromMinutes(20);

        /// <summary>
        /// Gets the cached items
        /// </summary>
        public IReadOnlyList<T> Items
        {
            get => _cachedItems;
            set
            {
                _cachedItems = value;
                // Local time is used, so a daylight-saving clock change can shift when the cache
                // expires.
                LastUpdated = DateTime.Now;
                // Assigning the items is the only way to clear the invalidated flag.
                Invalidated = false;
            }
        }

        /// <summary>
        /// Gets the last time the items were updated
        /// </summary>
        public DateTime? LastUpdated { get; private set; }

        /// <summary>
        /// Gets whether the cached items have expired (if <see cref="CacheLifetime"/> is set)
        /// </summary>
        public bool HasExpired
        {
            get
            {
                if (LastUpdated == null)
                    return true;

                var current_time = DateTime.Now;
                // Uses a strict greater-than, so an age exactly equal to CacheLifetime is not
                // expired yet.
                return current_time.Subtract(LastUpdated.Value) > CacheLifetime;
            }
        }

        /// <summary>
        /// Gets whether the cache has been invalidated/cleared via <see cref="Invalidate"/>
        /// </summary>
        public bool Invalidated { get; private set; }

        /// <summary>
        /// Invalidates the items in the cache
        /// </summary>
        public void Invalidate()
        {
            Invalidated = true;
        }

        public void Dispose()
        {
            if (!_isDisposed)
            {
                // After disposal, Items returns null until it is assigned again.
                _cachedItems = null;
                _isDisposed = true;
            }
        }
    }
}
