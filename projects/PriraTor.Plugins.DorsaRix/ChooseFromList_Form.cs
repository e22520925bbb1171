using System;
using System.Windows.Forms;

namespace PriraTor.Plugins.DorsaRix
{
    /// <summary>
    /// Asks the user for one item of a list, in the shared list form with the plugin's settings and log.
    /// </summary>
    internal class ChooseFromList_Form : IDisposable
    {
        /// <summary>
        /// Shows the items with selected picked; true with selected the picked item on OK, false with it unchanged on
        /// Cancel.
        /// </summary>
        public bool ShowChooseFromListForm(Connection_Class connection, string title, string description, string[] items, ref string selected)
        {
            using (var form = new PluginUtils.Common.ChooseFromList_Form(connection.PluginSettings, connection.PluginLogger))
            {
                var picked = new[] { Array.IndexOf(items ?? new string[0], selected) };
                if (form.ShowDialog(title, title, ref items, false, description, ref picked, 0) != DialogResult.OK)
                {
                    return false;
                }

                selected = items[picked[0]];
                return true;
            }
        }

        public void Dispose()
        {
        }
    }
}
