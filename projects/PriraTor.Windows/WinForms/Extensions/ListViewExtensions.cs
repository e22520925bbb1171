/*
 * Treats a ListView as a list of strings matched by item Text: selecting, adding, removing,
 * filling, reading and checking items. Matching is exact and case-sensitive, except in CheckItems,
 * which ignores case under the current culture.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

namespace PriraTor.Windows.WinForms.Extensions
{
    public static class ListViewExtensions
    {
        /// <summary>
        /// Selects the first item whose text equals value. When none matches, it clears the
        /// selection and adds and selects a new item, unless value is null or empty. An existing
        /// match joins the current selection without clearing it.
        /// </summary>
        public static void SelectOrAdd(this ListView list_view, string value)
        {
            var existing_index = list_view.SelectExisting(value);
            if (!existing_index)
            {
                list_view.SelectedItems.Clear();
                if (!string.IsNullOrEmpty(value))
                    list_view.Items.Add(value, value, null).Selected = true;
            }
        }

        public static bool SelectExisting(this ListView list_view, string value)
        {
            // Stops at the first match, so any duplicates after it stay unselected.
            for (var i = 0; i < list_view.Items.Count; i++)
            {
                var item = list_view.Items[i];
                if (item.Text == value)
                {
                    item.Selected = true;
                    return true;
                }
            }
            return false;
        }

        public static bool ContainsValue(this ListView list_view, string value)
        {
            return Enumerable.Range(0, list_view.Items.Count).Any(i => list_view.Items[i].Text == value);
        }

        public static void RemoveSelected(this ListView list_view)
        {
            foreach (ListViewItem s in list_view.SelectedItems)
            {
                list_view.Items.Remove(s);
            }
        }

        public static void Fill(this ListView list_view, IEnumerable<string> values, bool clear_existing = true, bool allow_blank_values = false)
        {
            if (clear_existing)
                list_view.Items.Clear();

            if (values != null && values.Any())
            {
                // The blank filter is applied lazily and drops only null and empty strings.
                if (!allow_blank_values)
                    values = values.Where(v => !string.IsNullOrEmpty(v));

                foreach (var value in values)
                {
                    list_view.Items.Add(value);
                }
            }
        }

        public static IEnumerable<string> Values(this ListView list_view)
        {
            return (from i in Enumerable.Range(0, list_view.Items.Count) select list_view.Items[i].Text);
        }

        public static void CheckAll(this ListView list_view, bool check = true)
        {
            for (int i = 0; i < list_view.Items.Count; i++)
            {
                // Items already in the wanted state are left as they are.
                if (list_view.Items[i].Checked != check)
                    list_view.Items[i].Checked = check;
            }
        }

        public static void ClearCheckedItems(this ListView list_view)
        {
            list_view.CheckAll(false);
        }

        public static void ShowFirstCheckedItem(this ListView list_view)
        {
            // Scrolls the list so that the first checked item sits at the top.
            if (list_view.CheckedItems.Count > 0)
                list_view.TopItem = list_view.CheckedItems[0];
        }

        public static void CheckItems(this ListView list_view, string[] items_to_check)
        {
            foreach (ListViewItem list_view_item in list_view.Items)
            {
                // Only sets items to checked; items not named keep their current state.
                if (items_to_check.Any(v => string.Equals(v, list_view_item.Text, System.StringComparison.CurrentCultureIgnoreCase)))
                    list_view_item.Checked = true;
            }
        }

        public static IEnumerable<string> GetCheckedValues(this ListView list_view)
        {
            // Lazy: the checked state is read when the result is enumerated.
            return Enumerable.Range(0, list_view.Items.Count).Where(i => list_view.Items[i].Checked).Select(i => list_view.Items[i].Text);
        }
    }
}
