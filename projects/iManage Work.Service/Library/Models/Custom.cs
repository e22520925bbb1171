using Newtonsoft.Json;
using PriraTor.Connectors.weldaVoWork.Library.Models;

namespace PriraTor.Connectors.iManageWork.Library.Models;

/// <summary>
/// A value of a custom attribute list; WsType names the list ("custom1", "custom2"...).
/// </summary>
public class Custom : IModel
{
    [JsonProperty("id")]
    public string Id { get; set; }

    [JsonProperty("description")]
    public string Description { get; set; }

    [JsonProperty("wstype")]
    public string WsType { get; set; }
}
