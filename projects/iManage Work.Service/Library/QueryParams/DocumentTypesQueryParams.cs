using Newtonsoft.Json;

namespace PriraTor.Connectors.iManageWork.Library.QueryParams;

/// <summary>
/// Finds document types by id or description.
/// </summary>
public class DocumentTypesQueryParams : QueryParamsBase
{
    [JsonProperty("query")]
    public string Query { get; set; }
}
