using PriraTor.Archiver.Classes.OIFileDialog;
using System;
using System.Runtime.InteropServices;

namespace PriraTor.Archiver
{
    #region Windows 32 Functions
    /// <summary>
    /// Wrapper for the Windows 32 functions used by the OILog class.
    /// </summary>
    internal class Win32
    {
        /// <summary>
        /// Returns 0 on failure; SetLastError lets Marshal.GetLastWin32Error give the reason.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        internal static extern UInt32 GetGuiResources(
                 IntPtr hProcess,
                 UInt32 uiFlags);
    }

    /// <summary>
    /// Wrapper for the `UnsafeNativeMethods` functions used by the OIFileDialog class.
    /// </summary>
    internal class UnsafeNativeMethods
    {
        /// <summary>
        /// Creates an item ID list for a path
        /// </summary>
        /// <param name="pszPath">Path</param>
        /// <param name="ppIdl">Created item ID list</param>
        /// <param name="rgflnOut">Output flags</param>
        /// <returns>Result of creation</returns>
        [DllImport("shell32.dll")]
        internal static extern int SHILCreateFromPath([MarshalAs(UnmanagedType.LPWStr)]string pszPath, out IntPtr ppIdl, ref UInt32 rgflnOut);

        /// <summary>
        /// Creates a shell item
        /// </summary>
        /// <param name="pidlParent">Parent pidl</param>
        /// <param name="psfParent">Parent shell folder</param>
        /// <param name="pidl">Pidl</param>
        /// <param name="ppsi">Shell item</param>
        /// <returns>Result of creation</returns>
        [DllImport("shell32.dll")]
        internal static extern int SHCreateShellItem(IntPtr pidlParent, IntPtr psfParent, IntPtr pidl, out IShellItem ppsi);
    }
    #endregion
}
