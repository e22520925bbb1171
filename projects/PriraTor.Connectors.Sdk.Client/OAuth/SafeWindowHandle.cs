#if NETFRAMEWORK
using System;
using System.Windows.Forms;

namespace PriraTor.Connectors.Sdk.OAuth;

/// <summary>A window's handle, taken on the calling thread so another thread can own a dialog by it.</summary>
public sealed class SafeWindowHandle : IWin32Window
{
    SafeWindowHandle(IntPtr handle)
    {
        Handle = handle;
    }

    public IntPtr Handle { get; }

    /// <summary>Null for no window.</summary>
    public static SafeWindowHandle FromWindow(IWin32Window window)
    {
        return window == null ? null : new SafeWindowHandle(window.Handle);
    }
}
#endif
