using Newtonsoft.Json;

namespace PriraTor.Connectors.iManageWork.Library.QueryParams;

/// <summary>
/// Finds users by id or name, or by e-mail.
/// </summary>
public class UsersQueryParams : QueryParamsBase
{
    [JsonProperty("query")]
    public string Query { get; set; }

    [JsonProperty("email")]
    public string Email { get; set; }
}
