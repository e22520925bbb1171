/*
 * A folder as the service returns it, with its workspace id and the profile its documents get;
 * WsType is folder unless a reply sets it.
 */
using Newtonsoft.Json;

namespace PriraTor.Connectors.iManageWork.Library.Models;

public class Folder : IShortcut
{
    [JsonProperty("id")]
    public string Id { get; set; }

    [JsonProperty("name")]
    public string Name { get; set; }

    [JsonProperty("owner")]
    public string Owner { get; set; }

    [JsonProperty("workspace_id")]
    public string WorkspaceId { get; set; }

    [JsonProperty("wstype")]
    public WsType WsType { get; set; } = WsType.Folder;

    [JsonProperty("profile")]
    public FolderProfile Profile { get; set; }
}
