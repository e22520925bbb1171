/*
 * A shortcut to a workspace; Target holds the workspace itself, and WsType is workspace_shortcut
 * unless a reply sets it.
 */
using Newtonsoft.Json;

namespace PriraTor.Connectors.iManageWork.Library.Models;

public class WorkspaceShortcut : IShortcut
{
    [JsonProperty("id")]
    public string Id { get; set; }

    [JsonProperty("name")]
    public string Name { get; set; }

    [JsonProperty("wstype")]
    public WsType WsType { get; set; } = WsType.WorkspaceShortcut;

    [JsonProperty("target")]
    public Workspace Target { get; set; }
}
