using Newtonsoft.Json;

namespace PriraTor.Connectors.iManageWork.Library.QueryParams;

/// <summary>
/// The query string of a search: the properties that are set, and at most Limit results (0: the client's maximum).
/// </summary>
public abstract class QueryParamsBase
{
    [JsonProperty("limit")]
    public int Limit { get; set; }
}
