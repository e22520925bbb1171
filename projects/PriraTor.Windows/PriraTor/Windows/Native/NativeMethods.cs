/*
 * Win32, GDI and DWM declarations for window styles, layered transparency, redraw control, combo
 * box parts, window frame bounds and icon handles.
 */
using System;
using System.Runtime.InteropServices;

namespace PriraTor.Windows.Native
{
    /// <summary>The Win32 declarations, structures and constants that the window helpers use.</summary>
    internal static class NativeMethods
    {
        public const int GWL_STYLE = -16;
        public const int GWL_EXSTYLE = -20;
        public const int WS_VSCROLL = 0x00200000;
        public const int WS_EX_LAYERED = 0x00080000;
        public const int LWA_ALPHA = 0x2;
        public const int WM_SETREDRAW = 0x000B;
        public const int EM_SETREADONLY = 0x00CF;
        public const int PBM_SETSTATE = 0x0410;
        public const int DWMWA_EXTENDED_FRAME_BOUNDS = 9;
        /// <summary>
        /// The RDW_ flags combine by bitwise OR into RedrawWindow's flags argument.
        /// </summary>
        public const int RDW_INVALIDATE = 0x0001;
        public const int RDW_ERASE = 0x0004;
        public const int RDW_ALLCHILDREN = 0x0080;
        public const int RDW_FRAME = 0x0400;

        /// <summary>
        /// A zero handle for Win32 parameters that accept null, such as RedrawWindow's update
        /// region.
        /// </summary>
        public static readonly HandleRef NullHandleRef = new HandleRef(null, IntPtr.Zero);

        /// <summary>
        /// Sequential layout matches the Win32 RECT, whose right and bottom are edge coordinates,
        /// not a width and height.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        /// <summary>
        /// cbSize must be set to this structure's size before the structure is passed to Win32.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct COMBOBOXINFO
        {
            public int cbSize;
            public RECT rcItem;
            public RECT rcButton;
            public int stateButton;
            public IntPtr hwndCombo;
            public IntPtr hwndItem;
            public IntPtr hwndList;
        }

        /// <summary>
        /// Returns an HRESULT, zero on success; cbAttribute must equal the size of RECT when
        /// reading DWMWA_EXTENDED_FRAME_BOUNDS.
        /// </summary>
        [DllImport(ExternDlls.DwmApi)]
        public static extern int DwmGetWindowAttribute(IntPtr hwnd, int dwAttribute, out RECT pvAttribute, int cbAttribute);

        [DllImport(ExternDlls.User32)]
        public static extern bool RedrawWindow(HandleRef hWnd, RECT[] lprcUpdate, HandleRef hrgnUpdate, int flags);

        /// <summary>
        /// The bitmaps that GetIconInfo fills belong to the caller and need DeleteObject.
        /// </summary>
        [DllImport(ExternDlls.User32)]
        public static extern bool GetIconInfo(IntPtr hIcon, ref ICONINFO piconinfo);

        /// <summary>
        /// An icon made by CreateIconIndirect must be released with DestroyIcon.
        /// </summary>
        [DllImport(ExternDlls.User32)]
        public static extern IntPtr CreateIconIndirect(ref ICONINFO icon);

        [DllImport(ExternDlls.User32)]
        public static extern bool DestroyIcon(IntPtr hIcon);

        [DllImport(ExternDlls.Gdi32)]
        public static extern bool DeleteObject(IntPtr hObject);
    }
}
