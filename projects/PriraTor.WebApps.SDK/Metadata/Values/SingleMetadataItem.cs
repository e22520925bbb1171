namespace PriraTor.WebApps.Metadata.Values;

/// <summary>
/// A metadata item holding one value.
/// </summary>
public class SingleMetadataItem : IMetaDataItem
{
    public SingleMetadataItem(string id, string value)
    {
        Id = id;
        Value = value;
    }

    public string Id { get; }

    public string Name { get; set; }

    public string Value { get; set; }
}
