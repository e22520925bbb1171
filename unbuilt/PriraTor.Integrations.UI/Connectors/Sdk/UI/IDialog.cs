/*
 * Internal abstraction over a dialog window. It exposes the window's rectangle, state, startup
 * location and resize flag, modal display against an owner handle, a Win32 window view, and load
 * and close callbacks.
 */
using System;
using System.Windows.Forms;

namespace PriraTor.Connectors.Sdk.UI
{
    internal interface IDialog
    {
        System.Windows.Rect WindowRect { get; set; }

        WindowState WindowState { get; set; }

        WindowStartupLocation StartupLocation { get; set; }

        bool AllowResize { get; }

        object ShowDialog(IntPtr owner_handle);

        IWin32Window AsWin32Window();

        Action LoadCallback { get; set; }

        Action CloseCallback { get; set; }
    }
}
