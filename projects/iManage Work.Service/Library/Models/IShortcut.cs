namespace PriraTor.Connectors.iManageWork.Library.Models;

/// <summary>
/// A workspace, folder or document, or a shortcut to one (ShortcutConverter reads them by "wstype").
/// </summary>
public interface IShortcut
{
    string Id { get; }

    string Name { get; }

    WsType WsType { get; }
}
