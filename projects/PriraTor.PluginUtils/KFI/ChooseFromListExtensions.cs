using System.Linq;
using System.Windows.Forms;
using PriraTor.PluginUtils.Common;

namespace PriraTor.PluginUtils.KFI
{
    public static class ChooseFromListExtensions
    {
        /// <summary>
        /// Lists the items in columns headed property_names, each showing the item's property or field named in
        /// property_outputs; on OK selected is the picked item, else default.
        /// </summary>
        public static DialogResult ShowDialog<T>(this ChooseFromList_Form form, SettingStores store, string title, string[] property_outputs,
            string[] property_names, T[] items, out T selected)
        {
            items = items ?? new T[0];
            var rows = items.Select(item => property_outputs.Select(name => ReadMember(item, name)).ToArray()).ToArray();
            var result = form.ShowDialog(store, title, property_names, rows, out var index);
            selected = index >= 0 ? items[index] : default(T);
            return result;
        }

        private static string ReadMember(object item, string name)
        {
            var type = item?.GetType();
            var value = type?.GetProperty(name)?.GetValue(item) ?? type?.GetField(name)?.GetValue(item);
            return value?.ToString() ?? "";
        }
    }
}
