using System;
using System.Collections.Generic;
using System.Linq;

namespace PriraTor.Connectors.Sdk.Cache;

/// <summary>A cached list; with a RefreshMethod it is fetched again once older than CacheLifetime.</summary>
public class MemoryCache<T>
{
    List<T> _items;

    DateTime _lastUpdated;

    public List<T> Items
    {
        get => _items;
        set
        {
            _items = value;
            _lastUpdated = DateTime.UtcNow;
        }
    }

    public TimeSpan CacheLifetime { get; set; } = TimeSpan.FromMinutes(20);

    public Func<IEnumerable<T>> RefreshMethod { get; set; }

    /// <summary>The items, refreshed first when there are none yet or they have expired and a RefreshMethod is set.</summary>
    public List<T> GetItems()
    {
        lock (this)
        {
            if (RefreshMethod != null && (_items == null || DateTime.UtcNow - _lastUpdated > CacheLifetime))
            {
                Items = RefreshMethod()?.ToList();
            }
            return _items ?? new List<T>();
        }
    }
}
