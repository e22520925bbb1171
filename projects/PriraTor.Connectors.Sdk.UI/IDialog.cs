using System;
using System.Windows;
using System.Windows.Forms;

namespace PriraTor.Connectors.Sdk.UI;

/// <summary>
/// Wraps a WinForms or WPF dialog behind one shape so positioning and modal display can be handled
/// uniformly.
/// </summary>
internal interface IDialog
{
    // simple properties that need to be translated
    Rect WindowRect { get; set; }
    /// <summary>
    /// Uses this SDK's WindowState, which is translated to the toolkit's own enum.
    /// </summary>
    WindowState WindowState { get; set; }
    WindowStartupLocation StartupLocation { get; set; }
    /// <summary>
    /// Read-only because whether a dialog can be resized is fixed by the implementation.
    /// </summary>
    bool AllowResize { get; }

    // methods for showing modally
    object ShowDialog(IntPtr owner_handle);

    // translate to a Win32Window
    IWin32Window AsWin32Window();

    // callbacks used on load & close
    Action LoadCallback { get; set; }
    /// <summary>
    /// Runs when the dialog closes, for example to save its position.
    /// </summary>
    Action CloseCallback { get; set; }
}
