using Newtonsoft.Json;

namespace PriraTor.Connectors.iManageWork.Library.Models;

/// <summary>
/// A user or group with its access level ("read", "read_write", "full_access", "no_access").
/// </summary>
public class Trustee
{
    [JsonProperty("id")]
    public string Id { get; set; }

    [JsonProperty("access_level")]
    public string AccessLevel { get; set; }
}
