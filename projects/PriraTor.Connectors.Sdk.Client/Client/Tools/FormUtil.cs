#if NETFRAMEWORK
using System.Windows.Forms;

namespace PriraTor.Connectors.Sdk.Client.Tools;

/// <summary>Cursor helpers for connector forms.</summary>
public static class FormUtil
{
    public static void SetWaitCursor(System.Windows.Forms.Form form)
    {
        form.UseWaitCursor = true;
        form.Cursor = Cursors.WaitCursor;
        Application.DoEvents();
    }

    public static void SetDefaultCursor(System.Windows.Forms.Form form)
    {
        form.UseWaitCursor = false;
        form.Cursor = Cursors.Default;
    }
}
#endif
