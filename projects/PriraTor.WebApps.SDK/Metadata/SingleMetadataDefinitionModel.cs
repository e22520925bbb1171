namespace PriraTor.WebApps.Metadata;

/// <summary>
/// A field holding one value.
/// </summary>
public class SingleMetadataDefinitionModel : MetadataDefinitionModel
{
}
