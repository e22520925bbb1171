using Newtonsoft.Json;

namespace PriraTor.Connectors.iManageWork.Library.QueryParams;

/// <summary>
/// Finds workspaces by name or description (wildcards *), client, matter or another custom property, or document number.
/// </summary>
public class WorkspacesQueryParams : QueryParamsBase
{
    [JsonProperty("name")]
    public string Name { get; set; }

    [JsonProperty("description")]
    public string Description { get; set; }

    [JsonProperty("custom1")]
    public string Custom1 { get; set; }

    [JsonProperty("custom2")]
    public string Custom2 { get; set; }

    [JsonProperty("document_number")]
    public int? DocumentNumber { get; set; }
}
