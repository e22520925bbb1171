namespace PriraTor.Connectors.Sdk.UI
{
    /// <summary>
    /// A dialog's stored position as the window manager and the browse window settings take it (kept in a setting
    /// as "left,top,width,height", as the older DialogHelper keeps it).
    /// </summary>
    public class WindowPosition : Client.Tools.WindowPosition
    {
    }
}
