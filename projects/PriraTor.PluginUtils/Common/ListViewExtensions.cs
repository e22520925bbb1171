using System.Linq;
using System.Windows.Forms;

namespace PriraTor.PluginUtils.Common
{
    public static class ListViewExtensions
    {
        /// <summary>
        /// Widens the last column so that the columns fill the list's width.
        /// </summary>
        public static void FillColumns(this ListView list_view)
        {
            if (list_view.Columns.Count == 0)
            {
                return;
            }

            var last = list_view.Columns[list_view.Columns.Count - 1];
            var others = list_view.Columns.Cast<ColumnHeader>().Where(c => c != last).Sum(c => c.Width);
            last.Width = System.Math.Max(last.Width, list_view.ClientSize.Width - others);
        }
    }
}
