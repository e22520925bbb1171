/*
 * Stops and restarts a control's repainting with WM_SETREDRAW; call SuspendDrawing before bulk
 * changes and ResumeDrawing afterwards.
 */
using PriraTor.Windows.Native;
using System.Windows.Forms;

namespace PriraTor.Windows.WinForms.Controls
{
    public static class ControlUtil
    {
        public static void SuspendDrawing(Control parent)
        {
            UnsafeNativeMethods.SendMessage(parent.Handle, NativeMethods.WM_SETREDRAW, false, System.IntPtr.Zero);
        }

        public static void ResumeDrawing(Control parent)
        {
            UnsafeNativeMethods.SendMessage(parent.Handle, NativeMethods.WM_SETREDRAW, true, System.IntPtr.Zero);
            // Repaint now, since changes made while drawing was suspended were not drawn.
            if (parent.Visible)
                parent.Refresh();
        }
    }
}
