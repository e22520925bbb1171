/*
 * Describes a dialog's window placement, resizing and load/close callbacks, shown against a native
 * owner handle and exposable as an IWin32Window.
 */
using System;
using System.Windows;
using System.Windows.Forms;

namespace PriraTor.Connectors.Sdk.UI
{
    internal interface IDialog
    {
        Rect WindowRect { get; set; }
        WindowState WindowState { get; set; }
        WindowStartupLocation StartupLocation { get; set; }
        bool AllowResize { get; }
        object ShowDialog (nint owner_handle);
        IWin32Window AsWin32Window ();
        Action LoadCallback { get; set; }
        Action CloseCallback { get; set; }
    }
}
