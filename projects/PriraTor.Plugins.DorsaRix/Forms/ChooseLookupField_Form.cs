/*
 * Builds a modal pick list of lookup-style property set fields and exposes the choice through
 * Value. The constructor decides which domains to read: the first segment of default_path, or else
 * every domain node in the library. It asks the connector for each domain's property set
 * definitions and adds one row per combo or lookup field, tagging the row with its set and field
 * names. Value then reads the tag of the selected row.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DorsaRix.Interfaces;
using PriraTor.PluginUtils.Forms;

namespace PriraTor.Plugins.DorsaRix.Forms
{
    /// <summary>
    /// Lets the user pick a property set field whose options a lookup lists: the sets of the default path's domain, or
    /// of every library domain without a path.
    /// </summary>
    internal class ChooseLookupField_Form : BaseForm
    {
        private readonly ListView _listView = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false };

        internal ChooseLookupField_Form(Connection_Class connection, string default_path) : base(connection.PluginSettings, connection.PluginLogger)
        {
            Name = "ChooseLookupField_Form";
            Text = "Choose Lookup Field";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(360, 300);
            // OK starts disabled, and the SelectedIndexChanged handler below enables it only while
            // a row is selected, so it cannot be clicked with nothing chosen.
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Enabled = false };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            Controls.Add(_listView);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            _listView.Columns.Add("Property Set", 160);
            _listView.Columns.Add("Field", 160);
            _listView.SelectedIndexChanged += (s, e) => ok.Enabled = _listView.SelectedItems.Count > 0;
            // Double-clicking closes the modal form with OK, as the button does, but only while a
            // row is selected.
            _listView.DoubleClick += (s, e) => { if (_listView.SelectedItems.Count > 0) DialogResult = DialogResult.OK; };

            var client = connection.IXConnector;
            // Only the first path segment names a domain: "Sales\Invoices" and "/Sales/" both give
            // ["Sales"], while a null or empty path gives none and falls back to the library's
            // domains.
            var domains = (default_path ?? "").Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries).Take(1).ToArray();
            if (domains.Length == 0)
            {
                Node_Class[] nodes = null;
                // If the library nodes cannot be read, domains stays empty and the list shows no
                // rows.
                if (client.GetLibraryNodes(ref nodes))
                {
                    domains = nodes.Where(n => n.Type == NodeType_Enum.Domain).Select(n => n.Name).ToArray();
                }
            }

            foreach (var domain in domains)
            {
                if (!client.GetPropertySetDefinitions(domain, out PropertySet_Class[] sets))
                {
                    // A domain whose sets cannot be read is reported and skipped, and the other
                    // domains are still listed.
                    MessageBox.Show("GetPropertySetDefinitions Error: " + client.LastErrorMessage);
                    continue;
                }
                foreach (var set in sets)
                {
                    // Only fields whose control type contains COMBO or LOOKUP, matched
                    // case-sensitively, are offered, and a set with null Fields adds nothing.
                    foreach (var field in (set.Fields ?? new PropertySetField_Class[0]).Where(f => f.ControlType.Contains("COMBO") || f.ControlType.Contains("LOOKUP")))
                    {
                        // KFI_Class reads the value as set then field.
                        _listView.Items.Add(new ListViewItem(new[] { set.Caption, field.Caption }) { Tag = $"{set.Name}::{field.FieldName}" });
                    }
                }
            }
        }

        /// <summary>
        /// The picked field as "Set::Field".
        /// </summary>
        internal string Value => _listView.SelectedItems.Count > 0 ? (string)_listView.SelectedItems[0].Tag : "";
    }
}
