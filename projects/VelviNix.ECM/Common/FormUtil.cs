/*
 * Brackets a batch of child-control changes. SuspendDrawing sends WM_SETREDRAW with 0 so Windows
 * stops painting the control, and ResumeDrawing sends it with 1 and then repaints, so calls must
 * be paired. On other platforms no message is sent and only the repaint happens.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PriraTor.Connectors.VelviNix.Ecm.Common
{
    /// <summary>
    /// Stops a control redrawing while many child controls change (WM_SETREDRAW on Windows; elsewhere only the
    /// final refresh).
    /// </summary>
    public static class FormUtil
    {
        private const int WM_SETREDRAW = 0x000B;

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hwnd, int message, IntPtr wparam, IntPtr lparam);

        public static void SuspendDrawing(Control control)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SendMessage(control.Handle, WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
            }
        }

        public static void ResumeDrawing(Control control)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SendMessage(control.Handle, WM_SETREDRAW, new IntPtr(1), IntPtr.Zero);
            }
            // Refresh runs on every platform so the control is repainted once, after the whole
            // batch.
            control.Refresh();
        }
    }
}
