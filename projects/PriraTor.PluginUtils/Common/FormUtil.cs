/*
 * Windows Forms helpers that switch a control to and from the wait cursor, and fetch the shell's
 * icon for a file extension through SHGetFileInfo. The icon lookup names a file that need not
 * exist, copies the returned icon and frees the shell's handle.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PriraTor.PluginUtils.Common
{
    public static class FormUtil
    {
        public static void SetWaitCursor(Control control)
        {
            control.Cursor = Cursors.WaitCursor;
            // Lets pending messages run so the wait cursor appears before the caller's work keeps
            // the UI thread busy.
            Application.DoEvents();
        }

        public static void SetDefaultCursor(Control control)
        {
            control.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The shell's icon for files with this extension ("pdf" or ".pdf"), or null where there is no Windows
        /// shell or it knows no icon.
        /// </summary>
        public static Icon GetSystemIcon(string file_extension, bool large_icon)
        {
            // Off Windows NT there is no shell32 to call, and an empty extension has nothing to
            // look up.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT || string.IsNullOrEmpty(file_extension))
            {
                return null;
            }

            var info = new SHFILEINFO();
            var flags = SHGFI_ICON | SHGFI_USEFILEATTRIBUTES | (large_icon ? SHGFI_LARGEICON : SHGFI_SMALLICON);
            // SHGFI_USEFILEATTRIBUTES makes the shell go by the name alone, so ".pdf" and "pdf"
            // both ask about "file.pdf".
            SHGetFileInfo("file." + file_extension.TrimStart('.'), FILE_ATTRIBUTE_NORMAL, ref info, (uint)Marshal.SizeOf(info), flags);
            if (info.hIcon == IntPtr.Zero)
            {
                return null;
            }

            // The icon is copied so that the shell's handle can be freed at once.
            var icon = (Icon)Icon.FromHandle(info.hIcon).Clone();
            DestroyIcon(info.hIcon);
            return icon;
        }

        private const uint SHGFI_ICON = 0x100, SHGFI_LARGEICON = 0x0, SHGFI_SMALLICON = 0x1, SHGFI_USEFILEATTRIBUTES = 0x10;
        private const uint FILE_ATTRIBUTE_NORMAL = 0x80;

        /// <summary>
        /// Field order and string sizes must match the native structure, because its marshalled
        /// size is passed to SHGetFileInfo.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct SHFILEINFO
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)] public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)] public string szTypeName;
        }

        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr SHGetFileInfo(string path, uint file_attributes, ref SHFILEINFO info, uint info_size, uint flags);

        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr icon);
    }
}
