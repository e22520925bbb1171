using System.Collections.Generic;

namespace PriraTor.Connectors.iManageWork.Common;

/// <summary>
/// Where an upload goes: a folder by id, or a workspace (by id, name, description or custom properties), then a tab
/// and a sub folder path below it.
/// </summary>
public class UploadFolderOptions
{
    public string FolderId { get; set; }
    public string WorkspaceId { get; set; }
    public string WorkspaceName { get; set; }
    public string WorkspaceDescription { get; set; }
    public IDictionary<int, string> WorkspaceCustomProperties { get; } = new Dictionary<int, string>();
    public string WorkspaceTab { get; set; }
    public string SubFolder { get; set; }
    public bool CreateMissingFolders { get; set; }
}
