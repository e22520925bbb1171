using Newtonsoft.Json;

namespace PriraTor.Connectors.iManageWork.Library.QueryParams;

/// <summary>
/// Finds the values of a custom attribute list by id or description.
/// </summary>
public class CustomsQueryParams : QueryParamsBase
{
    [JsonProperty("query")]
    public string Query { get; set; }
}
