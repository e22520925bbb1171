using System.Collections;
using System.Collections.Generic;

namespace PriraTor.WebApps.Metadata.Values;

/// <summary>
/// A metadata item holding an object: its members are items of their own.
/// </summary>
public class ObjectMetadataItem : IMetaDataItem, IEnumerable<IMetaDataItem>
{
    private readonly List<IMetaDataItem> _members = new();

    public ObjectMetadataItem(string id)
    {
        Id = id;
    }

    public string Id { get; }

    public string Name { get; set; }

    public void Add(IMetaDataItem member) => _members.Add(member);

    public IEnumerator<IMetaDataItem> GetEnumerator() => _members.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
