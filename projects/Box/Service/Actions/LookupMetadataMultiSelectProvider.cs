using PriraTor.Connectors.Sdk.Service;

namespace PriraTor.Connectors.Box.Service.Actions
{
    /// <summary>
    /// Lookup of the option keys of one multi select ("multiSelect") attribute of a metadata template.
    /// </summary>
    [ActionDescriptor("MetadataMultiSelect", "Lookup Metadata Multi Select Values", Description = "Lists the options of a multi select metadata attribute.")]
    internal class LookupMetadataMultiSelectProvider : LookupMetadataSingleSelectProvider
    {
        public LookupMetadataMultiSelectProvider(Connector connector) : base(connector, "multiSelect")
        {
        }
    }
}
