using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PriraTor.Connectors.iManageWork.Library.Models;

/// <summary>
/// The profile a folder gives the documents filed in it.
/// </summary>
public class FolderProfile
{
    [JsonExtensionData]
    private IDictionary<string, JToken> _fields = new Dictionary<string, JToken>();

    [JsonProperty("author")]
    public string Author { get; set; }

    [JsonProperty("class")]
    public string Class { get; set; }

    [JsonProperty("subclass")]
    public string SubClass { get; set; }

    [JsonIgnore]
    public CustomFields Customs => new CustomFields(_fields);
}
