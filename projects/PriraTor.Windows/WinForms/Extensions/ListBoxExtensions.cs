/*
 * Fills a list box from strings and reads its items back as text.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

namespace PriraTor.Windows.WinForms.Extensions
{
    public static class ListBoxExtensions
    {
        public static void Fill(this ListBox list_box, IEnumerable<string> values, bool clear_existing = true, bool allow_blank_values = false)
        {
            if (clear_existing)
                list_box.Items.Clear();

            // Null or empty input adds nothing, though the list is still cleared when
            // clear_existing is set.
            if (values != null && values.Any())
            {
                // Blank means null or empty; whitespace-only strings are kept.
                if (allow_blank_values)
                    list_box.Items.AddRange(values.ToArray());
                else
                    list_box.Items.AddRange(values.Where(v => !string.IsNullOrEmpty(v)).ToArray());
            }
        }

        public static IEnumerable<string> Values(this ListBox list_box)
        {
            // Items are indexed when enumerated, so the sequence reflects the list at that time.
            return (from i in Enumerable.Range(0, list_box.Items.Count) select (list_box.Items[i]?.ToString() ?? string.Empty));
        }
    }
}
