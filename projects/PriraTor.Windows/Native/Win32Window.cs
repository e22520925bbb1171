/*
 * Static helpers that read a window's screen bounds, turn the WS_EX_LAYERED extended style on or
 * off to apply or remove alpha transparency, and test the WS_VSCROLL style bit.
 * GetVisibleWindowBounds prefers the DWM extended frame bounds and falls back to GetFormRectangle.
 * SetTransparency and ClearTransparency each read, modify and write GWL_EXSTYLE, so the other
 * style bits are kept.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PriraTor.Windows.Native
{
    public static class Win32Window
    {

        public static System.Drawing.Rectangle GetFormRectangle(IntPtr window_handle)
        {
            // A HandleRef with a null wrapper only carries the raw handle and keeps no managed
            // object alive.
            HandleRef hWnd = new(null, window_handle);

            NativeMethods.RECT rect = new();
            if (UnsafeNativeMethods.GetWindowRect(hWnd, ref rect))
            {
                // FromLTRB turns the edges into a position and size; for example, left 10, top 20,
                // right 110, bottom 70 gives a 100 x 50 rectangle at (10,20).
                return System.Drawing.Rectangle.FromLTRB(rect.left, rect.top, rect.right, rect.bottom);
            }
            else
            {
                throw new Win32Exception();
            }
        }

        public static System.Drawing.Rectangle GetVisibleWindowBounds(IntPtr window_handle)
        {
            // This is only works on Vista and up
            if (Environment.OSVersion.Version.Major >= 6)
            {
                try
                {
                    NativeMethods.RECT rect;
                    int hr = NativeMethods.DwmGetWindowAttribute(window_handle, NativeMethods.DWMWA_EXTENDED_FRAME_BOUNDS, out rect, Marshal.SizeOf(typeof(NativeMethods.RECT)));
                    // A negative HRESULT means failure, so control drops through to the
                    // GetWindowRect fallback instead of returning.
                    if (hr >= 0)
                    {
                        return System.Drawing.Rectangle.FromLTRB(rect.left, rect.top, rect.right, rect.bottom);
                    }
                }
                catch
                {
                    // don't care, there is another way to get the value
                }
            }

            return GetFormRectangle(window_handle);
        }

        public static void SetTransparency(IntPtr window_handle, byte transparency = 0)
        {
            HandleRef hWnd = new(null, window_handle);
            var extendStyle = UnsafeNativeMethods.GetWindowLong(hWnd, NativeMethods.GWL_EXSTYLE);
            _ = UnsafeNativeMethods.SetWindowLong(hWnd, NativeMethods.GWL_EXSTYLE, new HandleRef(null, new IntPtr(extendStyle.ToInt32() | NativeMethods.WS_EX_LAYERED)));
            // WS_EX_LAYERED is set first because SetLayeredWindowAttributes acts on layered
            // windows, and crKey 0 goes unused since only LWA_ALPHA is passed.
            _ = UnsafeNativeMethods.SetLayeredWindowAttributes(hWnd, 0, transparency, NativeMethods.LWA_ALPHA);
        }

        public static void ClearTransparency(IntPtr window_handle)
        {
            HandleRef hWnd = new(null, window_handle);
            var extendStyle = UnsafeNativeMethods.GetWindowLong(hWnd, NativeMethods.GWL_EXSTYLE);
            _ = UnsafeNativeMethods.SetWindowLong(hWnd, NativeMethods.GWL_EXSTYLE, new HandleRef(null, new IntPtr(extendStyle.ToInt32() & ~NativeMethods.WS_EX_LAYERED)));
            // Once the layered style is removed, the window has to repaint itself, and
            // invalidating the frame and all children forces that across the whole window tree.
            _ = NativeMethods.RedrawWindow(hWnd, null, NativeMethods.NullHandleRef,
                        NativeMethods.RDW_ERASE |
                        NativeMethods.RDW_INVALIDATE |
                        NativeMethods.RDW_FRAME |
                        NativeMethods.RDW_ALLCHILDREN);
        }

        public static bool HasVerticalScrollbar(IntPtr window_handle)
        {
            HandleRef hWnd = new(null, window_handle);
            var windowStyle = UnsafeNativeMethods.GetWindowLong(hWnd, NativeMethods.GWL_STYLE);
            return (windowStyle.ToInt32() & NativeMethods.WS_VSCROLL) != 0;
        }
    }
}
