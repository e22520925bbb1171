/*
 * A shortcut to a folder; Target holds the folder itself, and WsType is folder_shortcut unless a
 * reply sets it.
 */
using Newtonsoft.Json;

namespace PriraTor.Connectors.iManageWork.Library.Models;

public class FolderShortcut : IShortcut
{
    [JsonProperty("id")]
    public string Id { get; set; }

    [JsonProperty("name")]
    public string Name { get; set; }

    [JsonProperty("wstype")]
    public WsType WsType { get; set; } = WsType.FolderShortcut;

    [JsonProperty("target")]
    public Folder Target { get; set; }
}
