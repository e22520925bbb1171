/*
 * Extension helpers for WinForms forms and lists, plus a shell call that fetches a file type's
 * icon. The cursor helpers set and clear the wait cursor on the form and all its controls.
 */
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Common
{
    /// <summary>Cursor, list and icon helpers of the connector's forms.</summary>
    internal static class FormUtil
    {
        public static void SetWaitCursor(this Form form)
        {
            form.UseWaitCursor = true;
            form.Cursor = Cursors.WaitCursor;
            // Pumps pending messages so the new cursor is painted before the caller blocks the UI
            // thread.
            Application.DoEvents();
        }

        public static void SetDefaultCursor(this Form form)
        {
            form.UseWaitCursor = false;
            form.Cursor = Cursors.Default;
        }

        public static void FillComboBox(this ComboBox combo_box, IList<string> values)
        {
            combo_box.Items.Clear();
            // Null and empty values are dropped, so the combo box can hold fewer items than given.
            combo_box.Items.AddRange(values.Where(v => !string.IsNullOrEmpty(v)).ToArray<object>());
        }

        /// <summary>Selects the item with the text (ignoring case); false when there is none.</summary>
        public static bool SafeComboBoxTextSelect(this ComboBox combo_box, string text)
        {
            // The first item whose text matches wins; the selection is left as it was when none
            // does.
            for (var i = 0; i < combo_box.Items.Count; i++)
            {
                if (string.Equals(combo_box.Items[i].ToString(), text, StringComparison.CurrentCultureIgnoreCase))
                {
                    combo_box.SelectedIndex = i;
                    return true;
                }
            }
            return false;
        }

        /// <summary>Fills the list view with the values, leaving out repeats when asked; the values kept are handed back.</summary>
        public static void FillListView(this ListView list_view, ref string[] values, bool ignore_case, bool check_duplicates)
        {
            // Distinct keeps the first of each repeat in order, so ["a","A","b"] with ignore_case
            // becomes ["a","b"], and that shortened array replaces the caller's.
            if (check_duplicates)
                values = values.Distinct(ignore_case ? StringComparer.CurrentCultureIgnoreCase : StringComparer.CurrentCulture).ToArray();
            list_view.Items.Clear();
            list_view.Items.AddRange(values.Select(v => new ListViewItem(v)).ToArray());
        }

        /// <summary>The shell's icon for files with the extension (Windows only; null elsewhere or when it has none).</summary>
        public static Icon GetSystemIcon(string extension, bool large)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return null;
            var info = new SHFILEINFO();
            // USEFILEATTRIBUTES makes the shell answer from the extension alone, so no file by
            // that name has to exist.
            var flags = SHGFI_ICON | SHGFI_USEFILEATTRIBUTES | (large ? 0u : SHGFI_SMALLICON);
            if (SHGetFileInfo(extension, FILE_ATTRIBUTE_NORMAL, ref info, (uint)Marshal.SizeOf(info), flags) == IntPtr.Zero || info.hIcon == IntPtr.Zero)
                return null;
            // The icon is cloned before DestroyIcon because an Icon made from a handle does not
            // own it; the clone stays valid after the handle is freed.
            var icon = (Icon)Icon.FromHandle(info.hIcon).Clone();
            DestroyIcon(info.hIcon);
            return icon;
        }

        private const uint SHGFI_ICON = 0x100, SHGFI_SMALLICON = 0x1, SHGFI_USEFILEATTRIBUTES = 0x10, FILE_ATTRIBUTE_NORMAL = 0x80;

        /// <summary>
        /// Field order and string sizes follow the shell's SHFILEINFO structure, since its size is
        /// passed with it to the call.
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
        private static extern IntPtr SHGetFileInfo(string path, uint attributes, ref SHFILEINFO info, uint size, uint flags);

        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr handle);
    }
}
