using Newtonsoft.Json;

namespace PriraTor.Connectors.iManageWork.Library.QueryParams;

/// <summary>
/// Finds documents by name (wildcards *), client and matter, number, or in a container.
/// </summary>
public class DocumentsQueryParams : QueryParamsBase
{
    [JsonProperty("name")]
    public string Name { get; set; }

    [JsonProperty("custom1")]
    public string Custom1 { get; set; }

    [JsonProperty("custom2")]
    public string Custom2 { get; set; }

    [JsonProperty("document_number")]
    public int? DocumentNumber { get; set; }

    [JsonProperty("container_id")]
    public string ContainerId { get; set; }

    [JsonProperty("scope")]
    public string Scope { get; set; }
}
