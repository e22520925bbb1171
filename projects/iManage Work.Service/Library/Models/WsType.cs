/*
 * The six object kinds; StringEnumConverter writes and reads the EnumMember text, so
 * FolderShortcut is sent as "folder_shortcut", and each IShortcut class defaults WsType to its own
 * kind.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.iManageWork.Library.Models;

/// <summary>
/// The kind of object a reply holds ("wstype").
/// </summary>
[JsonConverter(typeof(StringEnumConverter))]
public enum WsType
{
    [EnumMember(Value = "workspace")]
    Workspace,
    [EnumMember(Value = "workspace_shortcut")]
    WorkspaceShortcut,
    [EnumMember(Value = "folder")]
    Folder,
    [EnumMember(Value = "folder_shortcut")]
    FolderShortcut,
    [EnumMember(Value = "document")]
    Document,
    [EnumMember(Value = "document_shortcut")]
    DocumentShortcut
}
