/*
 * A metadata item that holds other items; being enumerable lets MetadataProfile map them into the
 * API model's Items array.
 */
using System.Collections;
using System.Collections.Generic;

namespace PriraTor.WebApps.Metadata.Values;

/// <summary>
/// A metadata item holding a list of items.
/// </summary>
public class CollectionMetadataItem : IMetaDataItem, IEnumerable<IMetaDataItem>
{
    private readonly List<IMetaDataItem> _items;

    public CollectionMetadataItem(string id, IEnumerable<IMetaDataItem> items)
    {
        Id = id;
        _items = new List<IMetaDataItem>(items);
    }

    public string Id { get; }

    public string Name { get; set; }

    /// <summary>
    /// Appends after the items given to the constructor, which were copied into this item's own
    /// list.
    /// </summary>
    public void Add(IMetaDataItem item) => _items.Add(item);

    public IEnumerator<IMetaDataItem> GetEnumerator() => _items.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
