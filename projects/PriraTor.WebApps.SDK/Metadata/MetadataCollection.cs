/*
 * Holds a fixed snapshot of metadata items and enumerates them in the order given.
 */
using System.Collections;
using System.Collections.Generic;

namespace PriraTor.WebApps.Metadata;

/// <summary>
/// The metadata items given, in their order.
/// </summary>
public class MetadataCollection : IMetadataCollection
{
    private readonly List<IMetaDataItem> _items;

    public MetadataCollection(IEnumerable<IMetaDataItem> items)
    {
        // Copied once, so later changes to the source sequence don't show here; a null sequence
        // throws.
        _items = new List<IMetaDataItem>(items);
    }

    public IEnumerator<IMetaDataItem> GetEnumerator() => _items.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
