namespace PriraTor.WebApps.Metadata;

/// <summary>
/// One metadata item of a document or form, known by its id.
/// </summary>
public interface IMetaDataItem
{
    string Id { get; }

    string Name { get; }
}
