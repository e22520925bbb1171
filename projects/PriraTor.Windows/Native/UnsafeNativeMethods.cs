/*
 * Declares P/Invoke entry points into user32 and shell32. It adds small wrappers that pick the
 * GetWindowLong or SetWindowLong export matching the process bitness, or that turn a bool into a
 * SendMessage wParam. Win32Window uses GetWindowRect, GetWindowLong, SetWindowLong and
 * SetLayeredWindowAttributes through this class.
 */
using System.Runtime.InteropServices;
using static PriraTor.Windows.Native.NativeMethods;

namespace PriraTor.Windows.Native
{
    using System;

    internal static class UnsafeNativeMethods
    {
        /// <summary>
        /// RECT is passed by reference and filled in place, and the bool result tells whether its
        /// values are valid.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetWindowRect", ExactSpelling = true, CharSet = CharSet.Auto)]
        public static extern bool GetWindowRect(HandleRef hWnd, [In, Out] ref RECT rect);

        /// <summary>
        /// This binds the 32-bit export, and the GetWindowLong wrapper below selects it only when
        /// the process is not 64-bit.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetWindowLong", CharSet = CharSet.Auto)]
        public static extern IntPtr GetWindowLong32(HandleRef hWnd, int nIndex);

        [DllImport("user32.dll", EntryPoint = "GetWindowLongPtr", CharSet = CharSet.Auto)]
        public static extern IntPtr GetWindowLongPtr64(HandleRef hWnd, int nIndex);

        [DllImport("user32.dll", EntryPoint = "SetWindowLong", CharSet = CharSet.Auto)]
        public static extern IntPtr SetWindowLongPtr32(HandleRef hWnd, int nIndex, HandleRef dwNewLong);

        /// <summary>
        /// SetWindowLongPtr is exported only by 64-bit user32, which is why SetWindowLong never
        /// calls this entry in a 32-bit process.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetWindowLongPtr", CharSet = CharSet.Auto)]
        public static extern IntPtr SetWindowLongPtr64(HandleRef hWnd, int nIndex, HandleRef dwNewLong);

        /// <summary>
        /// SetLastError = true lets a caller read Marshal.GetLastWin32Error after a false return.
        /// When LWA_ALPHA is passed, bAlpha runs from 0 (invisible) to 255 (opaque).
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetLayeredWindowAttributes", ExactSpelling = true, CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool SetLayeredWindowAttributes(HandleRef hwnd, int crKey, byte bAlpha, int dwFlags);

        [DllImport("user32.dll", EntryPoint = "GetComboBoxInfo", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true)]
        internal static extern bool GetComboBoxInfo(IntPtr hwnd, [In] [Out] ref COMBOBOXINFO cbInfo);

        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int wMsg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", EntryPoint = "VkKeyScan", CharSet = CharSet.Auto)]
        public static extern short VkKeyScan(char key);

        [DllImport("user32.dll", EntryPoint = "GetActiveWindow")]
        internal static extern IntPtr GetActiveWindow();

        [DllImport("shell32.dll", EntryPoint = "SHILCreateFromPath")]
        internal static extern int SHILCreateFromPath([MarshalAs(UnmanagedType.LPWStr)] string pszPath, out IntPtr ppIdl, ref uint rgflnOut);

        [DllImport("shell32.dll", EntryPoint = "SHCreateShellItem")]
        internal static extern int SHCreateShellItem(IntPtr pidlParent, IntPtr psfParent, IntPtr pidl, out OIFileDialog.IShellItem ppsi);

        /// <summary>
        /// Helper method to abstract the decision about which GetWindowLong to use depending on the process bitness.
        /// </summary>
        public static IntPtr GetWindowLong(HandleRef hWnd, int nIndex)
        {
            // Is64BitProcess reflects the running process, not the OS, so a 32-bit process on
            // 64-bit Windows still takes the 32-bit export.
            if (Environment.Is64BitProcess)
            {
                return UnsafeNativeMethods.GetWindowLongPtr64(hWnd, nIndex);
            }
            else
            {
                return UnsafeNativeMethods.GetWindowLong32(hWnd, nIndex);
            }
        }

        /// <summary>
        /// Helper method to abstract the decision about which SetWindowLong to use depending on the process bitness.
        /// </summary>
        public static IntPtr SetWindowLong(HandleRef hWnd, int nIndex, HandleRef dwNewLong)
        {
            if (Environment.Is64BitProcess)
            {
                return UnsafeNativeMethods.SetWindowLongPtr64(hWnd, nIndex, dwNewLong);
            }
            else
            {
                return UnsafeNativeMethods.SetWindowLongPtr32(hWnd, nIndex, dwNewLong);
            }
        }

        /// <summary>
        /// Helper method to SendMessage using int type wParam.
        /// </summary>
        public static IntPtr SendMessage(IntPtr hWnd, int wMsg, bool wParam, IntPtr lParam)
        {
            // True becomes wParam 1 and false becomes 0; for example, SendMessage(h, m, true, l)
            // forwards to the IntPtr overload with new IntPtr(1).
            return SendMessage(hWnd, wMsg, wParam ? new IntPtr(1) : IntPtr.Zero, lParam);
        }
    }
}
