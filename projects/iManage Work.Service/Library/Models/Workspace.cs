/*
 * A workspace as the service returns it; reply fields with no mapped property, such as the
 * numbered customs, are kept in _fields and read through Customs.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PriraTor.Connectors.iManageWork.Library.Models;

public class Workspace : IShortcut
{
    [JsonExtensionData]
    private IDictionary<string, JToken> _fields = new Dictionary<string, JToken>();

    [JsonProperty("id")]
    public string Id { get; set; }

    [JsonProperty("name")]
    public string Name { get; set; }

    [JsonProperty("description")]
    public string Description { get; set; }

    [JsonProperty("class")]
    public string Class { get; set; }

    [JsonProperty("subclass")]
    public string SubClass { get; set; }

    [JsonProperty("wstype")]
    public WsType WsType { get; set; } = WsType.Workspace;

    /// <summary>
    /// Each call builds a fresh view over _fields, so Custom1 is simply Customs[1]: null when
    /// custom1 is absent or JSON null.
    /// </summary>
    [JsonIgnore]
    public CustomFields Customs => new CustomFields(_fields);

    /// <summary>
    /// The client the workspace belongs to.
    /// </summary>
    [JsonIgnore]
    public string Custom1 => Customs[1];
}
