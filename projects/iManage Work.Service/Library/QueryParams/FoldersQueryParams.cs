using Newtonsoft.Json;

namespace PriraTor.Connectors.iManageWork.Library.QueryParams;

/// <summary>
/// Finds folders by name (wildcards *), client and matter.
/// </summary>
public class FoldersQueryParams : QueryParamsBase
{
    [JsonProperty("name")]
    public string Name { get; set; }

    [JsonProperty("custom1")]
    public string Custom1 { get; set; }

    [JsonProperty("custom2")]
    public string Custom2 { get; set; }
}
