using System.Collections.Generic;

namespace PriraTor.WebApps.Metadata;

/// <summary>
/// A field holding an object whose members are fields of their own.
/// </summary>
public class ObjectMetadataDefinitionModel : MetadataDefinitionModel
{
    public IEnumerable<MetadataDefinitionModel> Members { get; set; }
}
