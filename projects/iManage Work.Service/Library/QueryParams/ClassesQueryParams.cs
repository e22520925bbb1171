using Newtonsoft.Json;

namespace PriraTor.Connectors.iManageWork.Library.QueryParams;

/// <summary>
/// Finds document classes by id or description.
/// </summary>
public class ClassesQueryParams : QueryParamsBase
{
    [JsonProperty("query")]
    public string Query { get; set; }
}
