/*
 * Carries two settings that name a metadata type and attribute.
 */
namespace PriraTor.Connectors.Box.Service.Actions;

internal record LookupMetadataSingleSelectSettings
{
    public string MetadataType { get; init; }
    public string AttributeName { get; init; }
}
