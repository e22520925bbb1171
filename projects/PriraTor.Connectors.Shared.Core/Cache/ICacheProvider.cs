using System;
using System.Collections.Generic;

namespace PriraTor.Connectors.Shared.Core.Cache;

/// <summary>
/// Default interface for a cache provider.
/// </summary>
internal interface ICacheProvider
{
    /// <summary>
    /// Gets or sets the cache lifetime.
    /// </summary>
    TimeSpan CacheLifetime { get; set; }

    /// <summary>
    /// Invalidates the cache.
    /// </summary>
    void Invalidate();

    /// <summary>
    /// Disposes of the cache.
    /// </summary>
    void Dispose();

    /// <summary>
    /// Gets a value indicating whether the cache has expired.
    /// </summary>
    bool HasExpired { get; }

    /// <summary>
    /// Gets a value indicating whether the cache has been invalidated.
    /// </summary>
    bool Invalidated { get; }

    /// <summary>
    /// Gets a value indicating when the cache was last updated.
    /// </summary>
    DateTime? LastUpdated { get; }
}

/// <summary>
/// A cache provider containing a specific set of items.
/// </summary>
/// <typeparam name="T">The type of the cached items.</typeparam>
internal interface ICacheProvider<T> : ICacheProvider
{
    /// <summary>
    /// Gets or sets the cached items.
    /// </summary>
    IReadOnlyList<T> Items { get; set; }
}
