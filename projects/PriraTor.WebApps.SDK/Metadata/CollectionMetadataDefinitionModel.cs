namespace PriraTor.WebApps.Metadata;

/// <summary>
/// A field holding a list, each element defined by Member.
/// </summary>
public class CollectionMetadataDefinitionModel : MetadataDefinitionModel
{
    public MetadataDefinitionModel Member { get; set; }
}
