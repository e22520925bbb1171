using System.Collections.Generic;
using PriraTor.Connectors.iManageWork.Library.Models;

namespace PriraTor.Connectors.iManageWork.Common;

/// <summary>
/// Where a new document's trustees come from: its container's security, another document's, and trustees added to
/// them.
/// </summary>
public class DocumentSecurityBuilderOptions
{
    public IShortcut InheritFromParent { get; set; }
    public string CopyFromDocument { get; set; }
    public IList<Trustee> AppendUserTrustees { get; set; }
    public IList<Trustee> AppendGroupTrustees { get; set; }
}
