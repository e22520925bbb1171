/*
 * A shortcut to a document; Target holds the document itself, and WsType is document_shortcut
 * unless a reply sets it.
 */
using Newtonsoft.Json;

namespace PriraTor.Connectors.iManageWork.Library.Models;

public class DocumentShortcut : IShortcut
{
    [JsonProperty("id")]
    public string Id { get; set; }

    [JsonProperty("name")]
    public string Name { get; set; }

    [JsonProperty("wstype")]
    public WsType WsType { get; set; } = WsType.DocumentShortcut;

    [JsonProperty("target")]
    public Document Target { get; set; }
}
