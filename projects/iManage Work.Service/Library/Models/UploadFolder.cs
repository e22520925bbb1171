using Newtonsoft.Json;

namespace PriraTor.Connectors.iManageWork.Library.Models;

/// <summary>
/// A folder to create.
/// </summary>
public class UploadFolder
{
    [JsonProperty("name")]
    public string Name { get; set; }
}
