using System.Linq;
using System.Windows.Forms;
using ObjectivePlugin.Plugin;
using PriraTor.PluginUtils.Common;

namespace ObjectivePlugin.RalroTro.Forms
{
    /// <summary>
    /// Lists the document types a scanner batch allows (read through the RALROTRO cache) for the user to pick one.
    /// </summary>
    internal class RalroTroDocTypeBrowse_Form : ChooseFromList_Form
    {
        internal RalroTroDocTypeBrowse_Form(PluginSettings settings, PluginLogger logger) : base(settings, logger)
        {
            Name = "RalroTroDocTypeBrowse_Form";
        }

        /// <summary>value_out: the picked document type's name, empty when none is picked or none can be read.</summary>
        internal void ShowRalroTroDocTypeBrowseForm(string scanner_batch_name, PluginConnection plugin_connection, out string value_out)
        {
            value_out = "";
            if (!plugin_connection.RalroTro.GetCachedDocumentTypes(scanner_batch_name, false))
            {
                return;
            }

            var names = plugin_connection.RalroTro.DocumentTypes.Select(t => t.Name).ToArray();
            var picked = new int[0];
            if (ShowDialog("Select a Document Type", "Document Type", ref names, false, "Scanner Batch: " + scanner_batch_name, ref picked, 0) == DialogResult.OK)
            {
                value_out = names[picked[0]];
            }
        }
    }
}
