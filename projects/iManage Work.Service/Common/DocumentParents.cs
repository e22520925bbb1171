using PriraTor.Connectors.iManageWork.Library.Models;

namespace PriraTor.Connectors.iManageWork.Common;

/// <summary>
/// The folder (or workspace) a document is filed in.
/// </summary>
public class DocumentParents
{
    public IShortcut Folder { get; set; }
}
