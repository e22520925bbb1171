namespace PriraTor.WebApps.Metadata;

/// <summary>
/// A metadata field a page defines for its uploads.
/// </summary>
public abstract class MetadataDefinitionModel
{
    public string Id { get; set; }
}
