/*
 * Reads and sets the read-only style of a combo box's inner edit control, found through
 * GetComboBoxInfo, and lists the item texts as strings.
 */
using PriraTor.Windows.Native;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Linq;
using System;

namespace PriraTor.Windows.WinForms.Extensions
{
    public static class ComboBoxExtensions
    {
        public static bool GetEditControlReadOnly(this ComboBox combobox)
        {
            var cbInfo = new NativeMethods.COMBOBOXINFO();
            // GetComboBoxInfo requires cbSize to hold the structure size before the call.
            cbInfo.cbSize = Marshal.SizeOf(cbInfo);
            // A combo box without an edit control reports a zero hwndItem, which counts as not
            // read-only.
            if (UnsafeNativeMethods.GetComboBoxInfo(combobox.Handle, ref cbInfo) && cbInfo.hwndItem != IntPtr.Zero)
            {
                int windowStyle = UnsafeNativeMethods.GetWindowLong(new HandleRef(null, cbInfo.hwndItem), NativeMethods.GWL_STYLE).ToInt32();
                const uint ES_READONLY = 2048;
                return ((windowStyle & ES_READONLY) == ES_READONLY);
            }
            return false;
        }

        public static bool SetEditControlReadOnly(this ComboBox combobox, bool new_value)
        {
            var cbInfo = new NativeMethods.COMBOBOXINFO();
            cbInfo.cbSize = Marshal.SizeOf(cbInfo);
            // False if the info call fails; otherwise the EM_SETREADONLY result, where nonzero
            // means success.
            return UnsafeNativeMethods.GetComboBoxInfo(combobox.Handle, ref cbInfo) && Convert.ToBoolean((long)UnsafeNativeMethods.SendMessage(cbInfo.hwndItem, NativeMethods.EM_SETREADONLY, new_value, IntPtr.Zero));
        }

        public static IEnumerable<string> ItemStringValues(this ComboBox combobox)
        {
            // Null items become empty strings; the query runs lazily on each enumeration.
            return (from item in combobox.Items.Cast<object>() select item?.ToString() ?? string.Empty);
        }
    }
}
