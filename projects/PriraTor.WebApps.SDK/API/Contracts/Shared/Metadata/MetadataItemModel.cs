using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace PriraTor.WebApps.API.Contracts.Shared.Metadata;

/// <summary>
/// A metadata item as the API carries it: a single value, or the items of a collection or object.
/// </summary>
[JsonObject(NamingStrategyType = typeof(CamelCaseNamingStrategy))]
public class MetadataItemModel
{
    public string Id { get; set; }

    public string Name { get; set; }

    /// <summary>"single", "collection" or "object".</summary>
    public string Type { get; set; }

    public string Value { get; set; }

    public MetadataItemModel[] Items { get; set; }
}
