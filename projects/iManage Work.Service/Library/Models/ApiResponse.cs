using Newtonsoft.Json;

namespace PriraTor.Connectors.iManageWork.Library.Models;

/// <summary>
/// A reply of the service: what was asked for is in "data".
/// </summary>
public class ApiResponse<T>
{
    [JsonProperty("data")]
    public T Data { get; set; }
}
